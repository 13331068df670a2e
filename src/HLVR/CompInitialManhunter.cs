/*
 * On the first tick, tries to put the parent pawn into the manhunter mental state, then clears a
 * saved flag so loading does not repeat the attempt.
 */
using RimWorld;
using Verse;

namespace HLVR;

public class CompInitialManhunter : ThingComp
{
    private bool addManhunterOnce = true;

    public override void CompTick()
    {
        base.CompTick();
        if (addManhunterOnce)
        {
            (parent as Pawn).mindState.mentalStateHandler.TryStartMentalState(MentalStateDefOf.Manhunter);
            addManhunterOnce = false;
        }
    }

    public override void PostExposeData()
    {
        base.PostExposeData();
        Scribe_Values.Look(ref addManhunterOnce, "addManhunterOnce", true);
    }
}
