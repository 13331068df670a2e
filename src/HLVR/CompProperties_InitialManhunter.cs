/*
 * Properties that bind CompInitialManhunter as the comp class for a def.
 */
using Verse;

namespace HLVR;

internal class CompProperties_InitialManhunter : CompProperties
{
    public CompProperties_InitialManhunter()
    {
        compClass = typeof(CompInitialManhunter);
    }
}
