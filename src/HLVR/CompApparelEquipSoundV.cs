using Verse;
using Verse.Sound;

namespace HLVR;

internal class ApparelEquipSoundV : ThingComp
{
    private bool PlayedSoundOnce = false;

    public override void CompTick()
    {
        base.CompTick();
        // Not saved either: the sound replays after each load, on the comp's first tick, not on
        // equip.
        if (!PlayedSoundOnce)
        {
            var soundEquipValve = HLVRDefOf.HEV_EquipValve;
            soundEquipValve.PlayOneShot(new TargetInfo(parent.Position, parent.Map));
            PlayedSoundOnce = true;
        }
    }
}

internal class CompProperties_ApparelEquipSoundV : CompProperties
{
    public CompProperties_ApparelEquipSoundV()
    {
        compClass = typeof(ApparelEquipSoundV);
    }
}
