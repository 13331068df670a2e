/*
 * Every 180 ticks, sets off a radius-5 smoke explosion at the parent's cell with the bombardment
 * pre-impact sound, counting ticks per instance.
 */
using RimWorld;
using Verse;

namespace HLVR;

internal class CompCombineThumper : ThingComp
{
    private static int ThumpInterval = 180;

    //count interval up to
    private int ThumpCounter = 0;

    public override void CompTick()
    {
        base.CompTick();
        if (ThumpCounter >= ThumpInterval)
        {
            GenExplosion.DoExplosion(parent.Position, parent.Map, 5, DamageDefOf.Smoke, parent,
                                     -1, -1f, SoundDefOf.Bombardment_PreImpact);
            ThumpCounter = 0;
        }

        // Incremented after the check, so the first thump comes on tick 181 and later thumps come
        // 180 ticks apart.
        ThumpCounter++;
    }
}
