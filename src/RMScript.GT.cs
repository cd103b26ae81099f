/*
 * Scales nuggets to the player's level. UtilsGT_PreInit turns the playerLevel map variable into a
 * tier. UtilsGT_Init then sets a quest variable to that tier and sets the nugget unit's hit points
 * and damage from per-tier tables. GenerateNuggets scatters that nugget type around the map
 * centre.
 */
using System;

// The fields that TriggerEffect_ModifyProtounit can edit. The trigger takes the int value, so
// the order must stay as it is.
public enum ModifyProtoUnitFields
{
	HitPoints,
	MeleeDPS,
	RangedDPS
}

public partial class RMScript : RandomMap {

	readonly string _gtNuggetType = "Nugget";
	int _gtTier;

	public void UtilsGT_PreInit()
	{
		int level = VariableGet("playerLevel", _gtStartingPlayerLevel);
		level = Math.Clamp(level, _gtStartingPlayerLevel, _gtMaxPlayerLevel);
		// Integer division floors, so any level short of one full tier above the start gives tier
		// 0; in the tests, level 7 gives tier 0 and level 33 gives tier 2.
		_gtTier = (level - _gtStartingPlayerLevel) / _gtLevelsPerTier;
	}

	public void UtilsGT_Init()
	{
		// This reads _gtTier, so UtilsGT_PreInit has to run first; otherwise tier 0's values are
		// used.
		TriggerEffect_QuestVarSet(_gtPlayerTier, _gtTier);
		TriggerEffect_ModifyProtounit(0, _gtNuggetType, ModifyProtoUnitFields.HitPoints, _gtNuggetHp[_gtTier]);
		TriggerEffect_ModifyProtounit(0, _gtNuggetType, ModifyProtoUnitFields.MeleeDPS, _gtNuggetMeleeDps[_gtTier]);
		TriggerEffect_ModifyProtounit(0, _gtNuggetType, ModifyProtoUnitFields.RangedDPS, _gtNuggetRangedDps[_gtTier]);
	}

	public void GenerateNuggets(string mapSize, Class playerClass, Class questClass, Class cliffClass, bool allowWater)
	{
		// Small gives 4 nuggets and Large 16, matched case-insensitively; any other size name,
		// such as Huge, keeps 8.
		int num = 8;
		if (string.Compare(mapSize, "Small", true) == 0)
			num = 4;
		else if (string.Compare(mapSize, "Large", true) == 0)
			num = 16;

		ObjectDef nugget = new ObjectDef("nugget");
		nugget.AddItem(_gtNuggetType, 1, 0.0f);
		nugget.SetMinDistance(0.0f);
		nugget.SetMaxDistance(XFractionToMeters(0.5f));
		nugget.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 20.0f));
		nugget.AddConstraint(new ClassDistanceConstraint("nugget vs quest", questClass, 10.0f));
		nugget.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10.0f));
		nugget.AddConstraint(new TypeDistanceConstraint("nugget vs nugget", _gtNuggetType, 40.0f));
		if (allowWater == false)
			nugget.AddConstraint(new TerrainDistanceConstraint("nugget avoid water", "Land", false, 4.0f));
		nugget.PlaceAtLoc(0, 0.5f, 0.5f, num);
	}
}
