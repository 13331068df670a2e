/*
 * A bullet that, on impact, generates a Monster_Snark pawn, spawns it at the projectile's cell and
 * rotation, then destroys the projectile.
 */
using RimWorld;
using Verse;

namespace HLVR;

public class Projectile_ThrownSnark : Bullet
{
    public new ThingDef_ThrownSnark Def => def as ThingDef_ThrownSnark;

    protected override void Impact(Thing hitThing)
    {
        var snark = PawnGenerator.GeneratePawn(HLVRDefOf.Monster_Snark);
        GenSpawn.Spawn(snark, Position, Map, Rotation);
        Destroy();
    }
}

public class ThingDef_ThrownSnark : ThingDef
{
}
