/// <summary>
/// Copies one named terrain's textures and region into RMScript's fields, then loads the animals of
/// that region. GetTerrain looks up terrainList by name and animalList by the terrain's region, so
/// both tables need an entry for those keys.
/// </summary>
public enum TerrainPickerRegionType
{
	Mediterranean
}

public class TerrainData
{
	public string baseMix;
	public string cliffType;
	public string waterType;
	public string forestType;
	public string stragglerTreeType;
	public string grassBladesType;
	public TerrainPickerRegionType region;
}

public class AnimalCollective
{
	public string huntableType;
	public string predatorType;
	public string dangerousType;
	public int suggestedPredatorNum;
	public int suggestedDangerousTypeNum;
}

public partial class RMScript : RandomMap {

	string baseMix;
	string cliffType;
	string waterType;
	string forestType;
	string stragglerTreeType;
	string grassBladesType;
	TerrainPickerRegionType region;

	string huntableType;
	string predatorType;
	string dangerousType;
	int suggestedPredatorNum;
	int suggestedDangerousTypeNum;

	// Failures in a row of the forest loop in Main.
	int m_FailCount;

	/// <summary>
	/// Run this before anything reads these fields; a second call overwrites every one of them.
	/// </summary>
	public void GetTerrain(string name)
	{
		TerrainData terrain = terrainList[name];
		baseMix = terrain.baseMix;
		cliffType = terrain.cliffType;
		waterType = terrain.waterType;
		forestType = terrain.forestType;
		stragglerTreeType = terrain.stragglerTreeType;
		grassBladesType = terrain.grassBladesType;
		region = terrain.region;

		// The animals are picked by the terrain's region, not its name, so terrains in one region
		// share their animals.
		AnimalCollective animals = animalList[region];
		huntableType = animals.huntableType;
		predatorType = animals.predatorType;
		dangerousType = animals.dangerousType;
		suggestedPredatorNum = animals.suggestedPredatorNum;
		suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
	}
}
