/*
 * Harmony patches that route several game methods through Plugin hooks: a prefix returning false
 * skips the original method, and postfixes run after it. Each hook call sits in try/catch so a
 * failing hook never stops the game's code, and skipping prefixes fall back to true on failure.
 * Revives and master-client warps both feed Plugin.OnMovedByRpc.
 */
namespace QUABETIX;

using HarmonyLib;
using Photon.Pun;
using UnityEngine;

[HarmonyPatch(typeof(OrbFogHandler), "WaitToMove")]
internal static class WaitToMovePatch
{
    static bool Prefix(OrbFogHandler __instance)
    {
        // Returning false skips the original WaitToMove whenever Plugin asks to hold it.
        try { return !Plugin.HoldsVanillaWait(__instance); }
        catch { return true; }
    }
}

[HarmonyPatch(typeof(OrbFogHandler), "Start")]
internal static class FogStartPatch
{
    static void Postfix(OrbFogHandler __instance)
    {
        try { Plugin.CacheOrigins(__instance); }
        catch { }
    }
}

[HarmonyPatch(typeof(OrbFogHandler), "SetFogOrigin")]
internal static class SetFogOriginPatch
{
    static void Postfix(OrbFogHandler __instance, int id)
    {
        try { Plugin.OnOriginSet(__instance, id); }
        catch { }
    }
}

[HarmonyPatch(typeof(Character), "SpawnStatue")]
internal static class SpawnStatuePatch
{
    static bool Prefix(Character __instance, bool killedByDagger)
    {
        try { return !Plugin.SkipStatue(__instance, killedByDagger); }
        catch { return true; }
    }
}

[HarmonyPatch(typeof(DayNightManager), "Update")]
internal static class DayNightPatch
{
    static void Prefix(DayNightManager __instance)
    {
        try { Plugin.DayNightStep(__instance); }
        catch { }
    }
}

[HarmonyPatch(typeof(Character), "RPCA_ReviveAtPosition")]
internal static class ReviveTransitPatch
{
    static void Prefix(Character __instance, out bool __state)
    {
        // Captured before the original runs, so the postfix reports only revives of characters
        // that were already dead.
        __state = false;
        try { __state = __instance != null && __instance.data != null && __instance.data.dead; }
        catch { }
    }

    static void Postfix(Character __instance, Vector3 position, bool __state)
    {
        if (!__state)
        {
            return;
        }

        try { Plugin.OnMovedByRpc(__instance, position); }
        catch { }
    }
}

[HarmonyPatch(typeof(Character), "WarpPlayerRPC")]
internal static class WarpTransitPatch
{
    static void Postfix(Character __instance, Vector3 position, PhotonMessageInfo info)
    {
        try
        {
            // Only warps sent by the master client are reported. The object cast compares the
            // sender reference directly with null.
            if ((object)info.Sender != null && info.Sender.IsMasterClient)
            {
                Plugin.OnMovedByRpc(__instance, position);
            }
        }
        catch { }
    }
}

[HarmonyPatch(typeof(MapHandler), "GoToSegment")]
internal static class GoToSegmentPatch
{
    static void Prefix(MapHandler __instance, Segment s)
    {
        try
        {
            // Only moves to a later segment call OnTransitionStart. Staying on the current segment
            // or going back does not.
            if (s > __instance.GetCurrentSegment())
            {
                Plugin.OnTransitionStart();
            }
        }
        catch { }
    }
}
