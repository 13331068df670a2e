// Stands in for the game, which can't be had here: only what the mod and its start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Verse;

public class Def { public string defName; }
public class ThingDef : Def { public Type thingClass = typeof(Thing); public List<CompProperties> comps = new(); public RaceProperties race; }
public class RaceProperties { public Type deathActionWorkerClass; }
public class PawnKindDef : Def { public ThingDef race; }
public class DamageDef : Def { }
public class SoundDef : Def { }
public class RulePackDef : Def { }
public class MentalStateDef : Def { }
public class CompProperties { public Type compClass; }
public class DefOf : Attribute { }

public static class DamageDefOf { public static DamageDef Smoke = new() { defName = "Smoke" }; }
public static class SoundDefOf { public static SoundDef Bombardment_PreImpact = new() { defName = "Bombardment_PreImpact" }; }
public static class MentalStateDefOf { public static MentalStateDef Manhunter = new() { defName = "Manhunter" }; }
public static class RulePackDefOf { public static RulePackDef Transition_DiedExplosive = new() { defName = "Transition_DiedExplosive" }; }

public record struct IntVec3(int x, int z);
public struct Rot4 { }
public record struct TargetInfo(IntVec3 Cell, Map Map);

public class Map
{
    public List<Thing> things = new();
    public List<string> log = new();

    public void Tick() { foreach (var thing in things.ToList()) thing.Tick(); }

    // A save loaded again: each thing anew from its def, with only what its comps save.
    public void Reload()
    {
        things.ForEach(t => t.comps.ForEach(c => c.PostExposeData()));
        Scribe_Values.loading = true;
        foreach (var t in things.ToList()) { t.Destroy(); GenSpawn.Spawn(ThingMaker.MakeThing(t.def), t.Position, this, t.Rotation).comps.ForEach(c => c.PostExposeData()); }
        Scribe_Values.loading = false;
    }
}

public class Thing
{
    public ThingDef def;
    public IntVec3 Position;
    public Map Map;
    public Rot4 Rotation;
    public List<ThingComp> comps = new();

    public virtual void Tick() { foreach (var comp in comps) comp.CompTick(); }
    public void Destroy() { Map.things.Remove(this); Map = null; }
}

public class ThingComp
{
    public Thing parent;
    public virtual void CompTick() { }
    public virtual void PostExposeData() { }
}

// Values load back in the order they were saved.
public static class Scribe_Values
{
    public static Queue<object> saved = new();
    public static bool loading;
    /// <summary>
    /// Label and default are ignored in this stub; the game saves each value under its label
    /// instead of in a queue.
    /// </summary>
    public static void Look<T>(ref T value, string label, T defaultValue = default) { if (loading) value = (T)saved.Dequeue(); else saved.Enqueue(value); }
}

public class MentalStateHandler
{
    public MentalStateDef CurStateDef;
    /// <summary>
    /// Always succeeds here, with no checks, unlike the game's TryStartMentalState, which returns
    /// whether the state could start.
    /// </summary>
    public void TryStartMentalState(MentalStateDef def) => CurStateDef = def;
}

public class Pawn_MindState { public MentalStateHandler mentalStateHandler = new(); }

public class Pawn : Thing
{
    public Pawn_MindState mindState = new();

    /// <summary>
    /// Takes no damage info here, unlike the game's Kill, which is passed the damage that caused
    /// the death.
    /// </summary>
    public void Kill()
    {
        var corpse = new Corpse { InnerPawn = this };
        GenSpawn.Spawn(corpse, Position, Map, Rotation);
        Destroy();
        ((DeathActionWorker)Activator.CreateInstance(def.race.deathActionWorkerClass)).PawnDied(corpse);
    }
}

public class Corpse : Thing { public Pawn InnerPawn; }

// A projectile lands on its own cell at its first tick.
public class Bullet : Thing
{
    public override void Tick() { base.Tick(); Impact(null); }
    protected virtual void Impact(Thing hitThing) => Destroy();
}

public abstract class DeathActionWorker
{
    public virtual RulePackDef DeathRules => null;
    public virtual bool DangerousInMelee => false;
    public abstract void PawnDied(Corpse corpse);
}

public static class ThingMaker
{
    public static Thing MakeThing(ThingDef def)
    {
        var thing = (Thing)Activator.CreateInstance(def.thingClass);
        thing.def = def;
        thing.comps.AddRange(def.comps.Select(p => (ThingComp)Activator.CreateInstance(p.compClass)));
        thing.comps.ForEach(c => c.parent = thing);
        return thing;
    }
}

public static class PawnGenerator { public static Pawn GeneratePawn(PawnKindDef kind) => (Pawn)ThingMaker.MakeThing(kind.race); }

public static class GenSpawn
{
    public static Thing Spawn(Thing thing, IntVec3 cell, Map map, Rot4 rot)
    { (thing.Position, thing.Map, thing.Rotation) = (cell, map, rot); map.things.Add(thing); return thing; }
}

public static class GenExplosion
{
    /// <summary>
    /// Only writes a line to the map's log in this stub; the game's explosion damages things within
    /// the radius.
    /// </summary>
    public static void DoExplosion(IntVec3 center, Map map, float radius, DamageDef damType, Thing instigator,
                                   int damAmount = -1, float armorPenetration = -1f, SoundDef explosionSound = null)
        => map.log.Add($"explosion {damType.defName} {radius} {center} {explosionSound?.defName}");
}

public static class CellFinder
{
    private static readonly Random Rand = new();

    // Every cell is walkable here.
    public static IntVec3 RandomClosewalkCellNear(IntVec3 root, Map map, int radius)
        => new(root.x + Rand.Next(-radius, radius + 1), root.z + Rand.Next(-radius, radius + 1));
}

// Loads the mod's defs in the game's XML format, then binds its [DefOf] classes.
public static class DefDatabase
{
    public static readonly Dictionary<string, Def> AllDefs = new();
    private static Assembly mod;

    public static void Load(string file, Assembly modAssembly)
    {
        mod = modAssembly;
        var doc = new XmlDocument();
        doc.Load(file);
        foreach (XmlElement e in doc.DocumentElement.SelectNodes("*"))
            AllDefs[e["defName"].InnerText] = (Def)Fill(e, Find(e.Name));
        foreach (var type in mod.GetTypes().Where(t => t.IsDefined(typeof(DefOf))))
            foreach (var field in type.GetFields()) field.SetValue(null, AllDefs[field.Name]);
    }

    private static Type Find(string name) => new[] { mod, typeof(Def).Assembly }.SelectMany(a => a.GetTypes())
        .First(t => t.FullName == name || t.FullName == "Verse." + name);

    private static object Fill(XmlElement e, Type type)
    {
        if (e.HasAttribute("Class")) type = Find(e.GetAttribute("Class"));
        var obj = Activator.CreateInstance(type);
        foreach (XmlElement x in e.SelectNodes("*"))
            if (obj is IList list) list.Add(Read(x, type.GetGenericArguments()[0]));
            else { var field = type.GetField(x.Name); field.SetValue(obj, Read(x, field.FieldType)); }
        return obj;
    }

    private static object Read(XmlElement e, Type type) =>
        type == typeof(Type) ? Find(e.InnerText) : typeof(Def).IsAssignableFrom(type) ? AllDefs[e.InnerText]
        : type == typeof(string) ? e.InnerText : Fill(e, type);
}
