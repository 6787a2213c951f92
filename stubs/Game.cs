// Stand-in for the game's classes that the plug-in patches.
using Photon.Pun;
using UnityEngine;

/// <summary>
/// Imitates the game's fog, character, clock and map classes with plain fields and counters that
/// the calls only set or increment.
/// </summary>
public enum Segment
{
    Low, Mid, High
}

public class OrbFogHandler
{
    public Vector3[] origins = { default, new() { y = 100 }, new() { y = 200 } };
    public int waited;
    public void Start() { }
    public void WaitToMove() => waited++;
    public void SetFogOrigin(int id) { }
}

public class CharacterData
{
    public bool dead;
}

public class Character
{
    public CharacterData data = new();
    public int statues;
    public void SpawnStatue(bool killedByDagger) => statues++;
    public void RPCA_ReviveAtPosition(Vector3 position) => data.dead = false;
    public void WarpPlayerRPC(Vector3 position, PhotonMessageInfo info) { }
}

public class DayNightManager
{
    public float time;
    public void Update() => time += 1;
}

public class MapHandler
{
    Segment current;
    public Segment GetCurrentSegment() => current;
    public void GoToSegment(Segment s) => current = s;
}
