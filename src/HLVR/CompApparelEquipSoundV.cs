/*
 * Plays the HEV_EquipValve sound once at the parent's cell on its first tick, then keeps a saved
 * flag so a reloaded game does not play it again.
 */
using Verse;
using Verse.Sound;

namespace HLVR;

internal class ApparelEquipSoundV : ThingComp
{
    private bool PlayedSoundOnce = false;

    public override void CompTick()
    {
        base.CompTick();
        if (!PlayedSoundOnce)
        {
            HLVRDefOf.HEV_EquipValve.PlayOneShot(new TargetInfo(parent.Position, parent.Map));
            // Set after playing so every later tick skips the sound.
            PlayedSoundOnce = true;
        }
    }

    public override void PostExposeData()
    {
        base.PostExposeData();
        Scribe_Values.Look(ref PlayedSoundOnce, "PlayedSoundOnce");
    }
}

internal class CompProperties_ApparelEquipSoundV : CompProperties
{
    public CompProperties_ApparelEquipSoundV()
    {
        compClass = typeof(ApparelEquipSoundV);
    }
}
