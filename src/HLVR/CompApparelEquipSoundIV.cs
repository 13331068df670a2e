using Verse;
using Verse.Sound;

namespace HLVR;

internal class ApparelEquipSoundIV : ThingComp
{
    private bool PlayedSoundOnce = false;

    public override void CompTick()
    {
        base.CompTick();
        // The flag is not saved, so the sound plays once per load, on the first tick this comp
        // gets.
        if (!PlayedSoundOnce)
        {
            var soundEquipIV = HLVRDefOf.HEV_EquipIV;
            soundEquipIV.PlayOneShot(new TargetInfo(parent.Position, parent.Map));
            PlayedSoundOnce = true;
        }
    }
}

internal class CompProperties_ApparelEquipSoundIV : CompProperties
{
    public CompProperties_ApparelEquipSoundIV()
    {
        compClass = typeof(ApparelEquipSoundIV);
    }
}
