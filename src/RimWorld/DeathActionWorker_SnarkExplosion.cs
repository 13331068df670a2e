/*
 * When a snark dies, sets off a radius-1.9 HLVR_AcidBomb explosion at the corpse, credited to the
 * dead pawn, then destroys the corpse.
 */
using Verse;

namespace RimWorld;

public class DeathActionWorker_SnarkExplosion : DeathActionWorker
{
    //snarks explode violently on death
    public override RulePackDef DeathRules => RulePackDefOf.Transition_DiedExplosive;

    public override bool DangerousInMelee
    {
        get { return true; }
    }

    public override void PawnDied(Corpse corpse)
    {
        GenExplosion.DoExplosion(corpse.Position, corpse.Map, 1.9f,
                                 HLVR.HLVRDefOf.HLVR_AcidBomb, corpse.InnerPawn);
        corpse.Destroy();
    }
}
