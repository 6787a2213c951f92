// The start: does the mod loader's part, then plays the game's frames on the stand-ins of stubs/.
#:project ../src/QUABETIX.csproj
#:property PublishAot=false
using QUABETIX;
using UnityEngine;

new Plugin().Awake();
var fog = new OrbFogHandler();
var map = new MapHandler();
var clock = new DayNightManager();
var character = new Character();
fog.Start();
Frame();
map.GoToSegment(Segment.Mid);
fog.SetFogOrigin(1);
character.data.dead = true;
character.SpawnStatue(false);
Frame();
character.RPCA_ReviveAtPosition(new Vector3 { y = 150 });
Frame();

void Frame()
{
    fog.WaitToMove();
    clock.Update();
    Console.WriteLine($"fog waited {fog.waited}, time {clock.time}, statues {character.statues}");
}
