/*
 * Declares a ThingComp with no members, so attaching it adds nothing.
 */
using Verse;

namespace HLVR
{
    class CompHoundeyeDamageImmunity : ThingComp
    {
    }
}
