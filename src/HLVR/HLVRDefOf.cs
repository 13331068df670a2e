/*
 * RimWorld's DefOf loading fills these static fields with defs whose names match the field names.
 */
using RimWorld;
using Verse;

namespace HLVR;

[DefOf]
public static class HLVRDefOf
{
    public static DamageDef HLVR_AcidBomb;
    public static PawnKindDef Monster_Snark;
    public static SoundDef HEV_EquipIV;
    public static SoundDef HEV_EquipValve;
}
