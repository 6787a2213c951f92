/*
 * Runs one transit through the stubbed game with the patches applied, checking when the fog wait,
 * statues and clock are held.
 */
namespace QUABETIX;

using Photon.Pun;
using UnityEngine;
using Xunit;

public class PluginTests
{
    static PluginTests() => new Plugin().Awake();

    [Fact]
    public void TransitHoldsUntilAMoveAboveTheOrigin()
    {
        var fog = new OrbFogHandler();
        var map = new MapHandler();
        var clock = new DayNightManager();
        var character = new Character();
        var above = new Vector3 { y = 150 };
        var master = new PhotonMessageInfo { Sender = new() { IsMasterClient = true } };
        fog.Start();
        map.GoToSegment(Segment.Mid);
        fog.SetFogOrigin(1);
        character.RPCA_ReviveAtPosition(above);
        // Neither the revive above the origin nor this warp from a non-master sender may end the
        // transit, as the assertions below expect.
        character.WarpPlayerRPC(above, new PhotonMessageInfo { Sender = new() });
        // At y 50, this is below the origin's y of 100, so the transit goes on.
        character.WarpPlayerRPC(new Vector3 { y = 50 }, master);
        fog.WaitToMove();
        clock.Update();
        clock.Update();
        character.data.dead = true;
        character.SpawnStatue(false);
        character.SpawnStatue(true);
        // Only the dagger statue is counted, and the wait stays held.
        Assert.Equal((0, 1), (fog.waited, character.statues));
        Assert.True(clock.time <= 1);
        character.RPCA_ReviveAtPosition(above);
        map.GoToSegment(Segment.Low);
        fog.WaitToMove();
        map.GoToSegment(Segment.High);
        fog.WaitToMove();
        character.WarpPlayerRPC(above, master);
        fog.WaitToMove();
        // Of the three waits since the first assertions, exactly one must be held.
        Assert.Equal(2, fog.waited);
    }
}
