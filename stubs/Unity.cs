// Stand-in for the Unity engine.
namespace UnityEngine;

public struct Vector3
{
    public float y;
}
