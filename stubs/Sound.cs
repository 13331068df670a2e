// Stands in for the game's sound: a sound played is written down on its map.
namespace Verse.Sound;

public static class SoundStarter
{
    public static void PlayOneShot(this SoundDef def, TargetInfo info) => info.Map.log.Add($"sound {def.defName} {info.Cell}");
}
