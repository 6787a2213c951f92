/*
 * Tracks a transit flag that, while set, holds the fog's wait, freezes the day-night time and
 * skips statues unless the death was by dagger; Awake applies the assembly's Harmony patches.
 */
namespace QUABETIX;

using BepInEx;
using HarmonyLib;
using UnityEngine;

// From a forward segment move until a character reaches it, holds the fog's wait, the clock and statues.
[BepInPlugin("quabetix", "QUABETIX", "1.0.0")]
public class Plugin : BaseUnityPlugin
{
    static Vector3[] origins;
    static int originId;
    static bool inTransit;
    static float heldTime;

    public void Awake() => new Harmony("quabetix").PatchAll();
    internal static void OnTransitionStart() => inTransit = true;
    internal static void CacheOrigins(OrbFogHandler fog) => origins = fog.origins;
    internal static void OnOriginSet(OrbFogHandler fog, int id) => originId = id;
    /// <summary>
    /// Transit ends once a move reaches the cached origin's height (with origin y 100, y 50 keeps
    /// it and y 150 ends it), so origins must be cached and an id set first.
    /// </summary>
    internal static void OnMovedByRpc(Character character, Vector3 position) => inTransit &= position.y < origins[originId].y;
    internal static bool HoldsVanillaWait(OrbFogHandler fog) => inTransit;
    internal static bool SkipStatue(Character character, bool killedByDagger) => inTransit && !killedByDagger;

    /// <summary>
    /// The time recorded outside transit is the value the clock is pinned to during it.
    /// </summary>
    internal static void DayNightStep(DayNightManager manager)
    {
        if (inTransit)
        {
            manager.time = heldTime;
        }
        else
        {
            heldTime = manager.time;
        }
    }
}
