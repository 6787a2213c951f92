// Stand-in for the BepInEx mod loader.
namespace BepInEx;

public class BaseUnityPlugin { }

public class BepInPlugin : System.Attribute
{
    public BepInPlugin(string guid, string name, string version) { }
}
