/*
 * Loads the defs in the XML file given as first argument, spawns one thing of each ThingDef,
 * ticks, reloads, ticks 361 more times, then kills each pawn and prints the log and leftovers.
 */
#:project ../src/HLVR.csproj
#:property NoWarn=NU1702
// Does the game's part for the mod on the stand-in from stubs/.
using Verse;

DefDatabase.Load(args[0], typeof(HLVR.HLVRDefOf).Assembly);
var map = new Map();
var cell = 0;
foreach (var def in DefDatabase.AllDefs.Values.OfType<ThingDef>())
    GenSpawn.Spawn(ThingMaker.MakeThing(def), new(10 * cell++, 0), map, new());
map.Tick();
map.Reload();
for (var tick = 0; tick < 361; tick++) map.Tick();
// A copy, since Kill changes map.things.
foreach (var pawn in map.things.OfType<Pawn>().ToList())
{
    Console.WriteLine($"killed {pawn.def.defName} {pawn.mindState.mentalStateHandler.CurStateDef?.defName}");
    pawn.Kill();
}
map.log.ForEach(Console.WriteLine);
Console.WriteLine("left " + string.Join(", ", map.things.GroupBy(t => t.def.defName).Select(g => $"{g.Key} {g.Count()}")));
