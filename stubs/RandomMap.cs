// Stand-in for the game engine's random map API, which these machines lack. It lays nothing out:
// it keeps the map variables and the map size, prints what the script builds and places, and
// prints each trigger effect with its parameters. Only the members that src/ calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;

public abstract class RandomMap
{
	public const int ELEVATION_HILL = 1;

	// The map variables, name to value, as the start was given them.
	public static readonly Dictionary<string, string> Variables = new Dictionary<string, string>();

	static readonly Random s_Random = new Random();
	static int s_SizeX = 1;
	static int s_SizeZ = 1;

	public abstract void Main();

	public static string VariableGet(string name, string defaultValue)
	{
		return Variables.TryGetValue(name, out string value) ? value : defaultValue;
	}

	public static int VariableGet(string name, int defaultValue)
	{
		return Variables.TryGetValue(name, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : defaultValue;
	}

	public static void SetMapSize(int x, int z) { s_SizeX = x; s_SizeZ = z; }
	public static float AreaTilesToFraction(int tiles) { return (float)tiles / (s_SizeX * s_SizeZ); }
	public static float XFractionToMeters(float fraction) { return fraction * s_SizeX; }

	public static int RandInt(int min, int max) { return s_Random.Next(min, max + 1); }
	public static float RandFloat(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }

	public static void Info(string text) { Console.WriteLine(text); }
	public static void InitializeAsLandWithMix(string mix, int height, float noise) { Console.WriteLine("Land " + mix); }

	public static void SetStatusText(string text, float progress) { }
	public static void SetMapType(string type) { }
	public static void SetPlacementTeam(int team) { }
	public static void SetPlacementSection(float from, float to) { }
	public static void PlacePlayersCircular(float minFraction, float maxFraction, float angle) { }
	public static void CreatePlayerAreas(Class playerClass, int tiles, bool build) { }
	public static void PlaceExternalObjects(Class cls, int player) { }

	public static void AddTriggerEffect(string name) { Console.WriteLine("Effect " + name); }
	public static void SetTriggerEffectParam(string name, string value, bool flag) { Console.WriteLine("  " + name + "=" + value); }
	public static void SetTriggerEffectParamInt(string name, int value, bool flag) { SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), flag); }
	public static void SetTriggerEffectParamFloat(string name, float value, bool flag) { SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), flag); }
	public static void SetTriggerEffectParamArmy(string name, int player, int army, bool flag) { SetTriggerEffectParam(name, player.ToString(CultureInfo.InvariantCulture) + "," + army.ToString(CultureInfo.InvariantCulture), flag); }
	public static void SetTriggerEffectParamUnit(string name, int unit, bool flag) { SetTriggerEffectParamInt(name, unit, flag); }
}

public class Class
{
	public static readonly Class All = new Class("all");

	public Class(string name) { }
}

public abstract class Constraint
{
	public void SetBufferDistance(float distance) { }
}

public class ClassDistanceConstraint : Constraint
{
	public ClassDistanceConstraint(string name, Class cls, float distance) { }
}

public class TypeDistanceConstraint : Constraint
{
	public TypeDistanceConstraint(string name, string type, float distance) { }
}

public class TerrainDistanceConstraint : Constraint
{
	public TerrainDistanceConstraint(string name, string terrain, bool passable, float distance) { }
}

public class TerrainMaxDistanceConstraint : Constraint
{
	public TerrainMaxDistanceConstraint(string name, string terrain, bool passable, float distance) { }
}

public class Area
{
	public readonly string Name;

	public Area(string name) { Name = name; }

	/// <summary>
	/// This stub always succeeds and only prints the name, ignoring size, constraints and every
	/// other setting. In the engine, an area whose constraints cannot be met fails to build and
	/// returns false.
	/// </summary>
	public bool Build()
	{
		Console.WriteLine("Area " + Name);
		return true;
	}

	public void SetQuest(bool quest) { }
	public void SetSize(float min, float max) { }
	public void SetLocation(float x, float z) { }
	public void SetCoherence(float coherence) { }
	public void SetWarnFailure(bool warn) { }
	public void SetWaterType(string type) { }
	public void SetBaseHeight(float height) { }
	public void AddConstraint(Constraint constraint) { }
	public void AddToClass(Class cls) { }
	public void SetObeyWorldCircleConstraint(bool obey) { }
	public void SetMix(string mix) { }
	public void SetCliffType(string type) { }
	public void SetCliffEdge(int count, float size, float variance, float spacing, int mapEdge) { }
	public void SetCliffHeight(int height, float variance, float ramp, bool flat) { }
	public void AddInfluenceSegment(float x1, float z1, float x2, float z2) { }
	public void SetSmoothDistance(int distance) { }
	public void SetMinBlobs(int count) { }
	public void SetMaxBlobs(int count) { }
	public void SetMinBlobDistance(float distance) { }
	public void SetMaxBlobDistance(float distance) { }
	public void SetElevationType(int type) { }
	public void SetElevationEdgeFalloffDist(float distance) { }
	public void SetElevationRelative(bool relative) { }
	public void SetHeightBlend(int blend) { }
	public void SetForestType(string type) { }
	public void SetForestDensity(float density) { }
	public void SetForestClumpiness(float clumpiness) { }
	public void SetForestUnderbrush(float underbrush) { }
}

public class ObjectDef
{
	readonly string m_Name;
	readonly List<string> m_Items = new List<string>();

	public ObjectDef(string name) { m_Name = name; }

	public void AddItem(string type, int count, float spacing) { m_Items.Add(count + " " + type); }

	/// <summary>
	/// The engine places objects on the map within the set distances and constraints. This stub
	/// only prints the requested count and the item list, ignoring player, location and every
	/// constraint.
	/// </summary>
	public void PlaceAtLoc(int player, float x, float z, int count)
	{
		Console.WriteLine("Place " + count + " x " + m_Name + ": " + string.Join(", ", m_Items));
	}

	public void PlaceInArea(int player, Area area, int count)
	{
		Console.WriteLine("Place " + count + " x " + m_Name + " in " + area.Name + ": " + string.Join(", ", m_Items));
	}

	public void SetMinDistance(float distance) { }
	public void SetMaxDistance(float distance) { }
	public void AddConstraint(Constraint constraint) { }
}
