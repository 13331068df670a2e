/*
 * On death, spawns snarks on random walkable cells within 2 of the corpse, then destroys the
 * corpse, and reports itself dangerous in melee.
 */
using Verse;

namespace RimWorld;

public class DeathActionWorker_SnarkNestPop : DeathActionWorker
{
    public override RulePackDef DeathRules => RulePackDefOf.Transition_DiedExplosive;

    public override bool DangerousInMelee
    {
        get { return true; }
    }

    public override void PawnDied(Corpse corpse)
    {
        // The bound is inclusive, so i runs from 0 through 8 and nine snarks spawn.
        for (var i = 0; i <= 8; i++)
        {
            var snark = PawnGenerator.GeneratePawn(HLVR.HLVRDefOf.Monster_Snark);
            var cell = CellFinder.RandomClosewalkCellNear(corpse.Position, corpse.Map, 2);
            GenSpawn.Spawn(snark, cell, corpse.Map, corpse.Rotation);
        }

        corpse.Destroy();
    }
}
