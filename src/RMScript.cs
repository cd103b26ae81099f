/*
 * Builds a random map with quest support, and provides helpers that add trigger effects. Each
 * TriggerEffect_ method appends one named effect through RandomMap.AddTriggerEffect and then fills
 * that effect's parameters by name. Main runs as a fixed pipeline: it reads the map size setting,
 * sizes and initialises the land, and places players and four quest areas. It then builds lakes,
 * cliffs, hills and forests, scatters mines, trees, animals, berries and fish, and places nuggets
 * last. Most steps share distance constraints made once near the start, so features built earlier
 * push later ones away, and the order of the steps shapes the layout.
 */
using System;

public partial class RMScript : RandomMap {

	/// <summary>
	/// Adds an AI Create Defend Plan effect for army armyID of player armyPlayerID. The Area
	/// parameter takes the position as a string passed through unchanged, while the range,
	/// frequency and gather distance use the typed float and int setters.
	/// </summary>
	public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist)
	{
		// AddTriggerEffect runs first because the setters below take no handle to an effect, only
		// a parameter name. Every wrapper in this file keeps this add-then-set order.
		RandomMap.AddTriggerEffect("AI Create Defend Plan");
		
		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("PlanName", strPlanName, false);
		RandomMap.SetTriggerEffectParam("Area", strPos, false);
		RandomMap.SetTriggerEffectParamFloat("EngageRange", engageRange, false);
		RandomMap.SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency, false);
		RandomMap.SetTriggerEffectParamFloat("GatherDistance", gatherDist, false);
	
	}
	
	/// <summary>
	/// Sends only the quest variable name under QVName; no value goes with it.
	/// </summary>
	public void TriggerEffect_QuestVarEcho(string strQuestVar)
	{
		RandomMap.AddTriggerEffect("Quest Var Echo");
		
		RandomMap.SetTriggerEffectParam("QVName", strQuestVar, false);
	}
	
	/// <summary>
	/// The operator is passed as the raw string strOp without checks, and val goes out as an int
	/// under Value.
	/// </summary>
	public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val)
	{
		RandomMap.AddTriggerEffect("Quest Var Modify");
		
		RandomMap.SetTriggerEffectParam("QVName", strQuestVar, false);
		RandomMap.SetTriggerEffectParam("Oper", strOp, false);
		RandomMap.SetTriggerEffectParamInt("Value", val, false);
	}

	/// <summary>
	/// Same parameters as QuestVarModify but without Oper, so Value is written with no operator.
	/// </summary>
	public void TriggerEffect_QuestVarSet(string strQuestVar, int val)
	{
		RandomMap.AddTriggerEffect("Quest Var Set");
		
		RandomMap.SetTriggerEffectParam("QVName", strQuestVar, false);
		RandomMap.SetTriggerEffectParamInt("Value", val, false);
	}
	
	/// <summary>
	/// Fail and Complete differ only in the effect name. Both identify the objective by the pair
	/// questID and strObjectiveName.
	/// </summary>
	public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName)
	{
		RandomMap.AddTriggerEffect("Quest Objective : Fail");
		
		RandomMap.SetTriggerEffectParamInt("QuestID", questID, false);
		RandomMap.SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
	}

	public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName)
	{
		RandomMap.AddTriggerEffect("Quest Objective : Complete");
		
		RandomMap.SetTriggerEffectParamInt("QuestID", questID, false);
		RandomMap.SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
	}
		
	/// <summary>
	/// Sends the same PlayerID and ProtoUnit pair as TriggerEffect_UnforbidAndEnableUnit, which
	/// takes the same two arguments.
	/// </summary>
	public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit)
	{
		RandomMap.AddTriggerEffect("Forbid and Disable Unit");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
	}
	
	/// <summary>
	/// Adds the Modify Unit effect but sets no parameters, unlike the other wrappers here.
	/// </summary>
	public void TriggerEffect_ModifyUnit()
	{
		RandomMap.AddTriggerEffect("Modify Unit");
	}
	
	//Absolute
	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
	{
		// Forwards to the five-argument overload with the relativity string Absolute, so delta is
		// sent in that mode.
		TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
	}
	
	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
	{
		RandomMap.AddTriggerEffect("Modify ProtoUnit");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
		// The enum goes out as its int value, so renumbering ModifyProtoUnitFields changes which
		// field the effect targets.
		RandomMap.SetTriggerEffectParamInt("Field", (int)field, false);
		RandomMap.SetTriggerEffectParamFloat("Delta", delta, false);
		RandomMap.SetTriggerEffectParam("Relativity", strRelativity, false);
	}
	
	public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
	{
		RandomMap.AddTriggerEffect("Unforbid and Enable Unit");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
	}
	
	public void TriggerEffect_SetPlayerDefeated(int playerID)
	{
		RandomMap.AddTriggerEffect("Set Player Defeated");
		
		// Player-wide effects name this parameter Player, while most other wrappers use PlayerID.
		// The two names are different parameter keys.
		RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
	}
	
	public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
	{
		RandomMap.AddTriggerEffect("Player Destroy All Units");

		RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
	}

	public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
	{
		RandomMap.AddTriggerEffect("Player Destroy All Buildings");
		
		RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
	}
		
	/// <summary>
	/// The flash flag is a boolean carried as text, like the other strBool arguments in this file,
	/// and is sent unchanged under Flash.
	/// </summary>
	public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
	{
		RandomMap.AddTriggerEffect("Flare Minimap");
	

		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParamFloat("Duration", duration, false);
		RandomMap.SetTriggerEffectParam("Position", strPos, false);
		RandomMap.SetTriggerEffectParam("Flash", strFlashBool, false);
	}
	
	/// <summary>
	/// Colour goes out as three separate float parameters. No range is checked, so any float value
	/// is passed through.
	/// </summary>
	public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
	{
		RandomMap.AddTriggerEffect("Flash UI");
		
		RandomMap.SetTriggerEffectParam("Name", strName, false);
		RandomMap.SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
		RandomMap.SetTriggerEffectParamFloat("ColorR", colorR, false);
		RandomMap.SetTriggerEffectParamFloat("ColorG", colorG, false);
		RandomMap.SetTriggerEffectParamFloat("ColorB", colorB, false);
	}
	
	/// <summary>
	/// startTime and endTime become Start and Stop, and eventID goes under Event. Nothing checks
	/// that the start comes before the stop.
	/// </summary>
	public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
	{
		RandomMap.AddTriggerEffect("Counter:Add Timer");
		
		RandomMap.SetTriggerEffectParam("Name", strName, false);
		RandomMap.SetTriggerEffectParamInt("Start", startTime, false);
		RandomMap.SetTriggerEffectParamInt("Stop", endTime, false);
		RandomMap.SetTriggerEffectParam("Msg", strMsg, false);
		RandomMap.SetTriggerEffectParamInt("Event", eventID, false);
	}
	
	/// <summary>
	/// Sends the lighting set name and fade time as given.
	/// </summary>
	public void TriggerEffect_SetLighting(string setName, float fadeTime)
	{
		RandomMap.AddTriggerEffect("Set Lighting");
		
		RandomMap.SetTriggerEffectParam("SetName", setName, false);
		RandomMap.SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
	}
	
	/// <summary>
	/// The building target position is passed as a string under DstPoint, the same key that
	/// TriggerEffect_ArmyMove uses.
	/// </summary>
	public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
	{
		RandomMap.AddTriggerEffect("Army Build Building");

		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
		RandomMap.SetTriggerEffectParam("DstPoint", strPos, false);
	}
	
	public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
	{
		RandomMap.AddTriggerEffect("Army Flash");
		
		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParamFloat("Duration", duration, false);
	}
	
	/// <summary>
	/// playerIDConvert is written under PlayerID, next to the source army identified by player and
	/// army ID.
	/// </summary>
	public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
	{
		RandomMap.AddTriggerEffect("Army Convert");
	
		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
	}
	
	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
	{
		RandomMap.AddTriggerEffect("Army Move");

		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("DstPoint", strDestPos, false);
		RandomMap.SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
	}
	
	/// <summary>
	/// Same three parameters as the four-argument overload, plus EventID; that overload leaves
	/// EventID unset.
	/// </summary>
	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID)
	{
		RandomMap.AddTriggerEffect("Army Move");

		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("DstPoint", strDestPos, false);
		RandomMap.SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
		RandomMap.SetTriggerEffectParamInt("EventID", eventID, false);
	}
	
	//default heading 0
	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear)
	{
		// Forwards with heading 0 to the full overload, which writes Heading along with count and
		// the clear flag.
		TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
	}
	
	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear)
	{
		RandomMap.AddTriggerEffect("Army Deploy");

		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
		RandomMap.SetTriggerEffectParam("Location", strPos, false);
		RandomMap.SetTriggerEffectParamInt("Count", count, false);
		RandomMap.SetTriggerEffectParamInt("Heading", heading, false);
		RandomMap.SetTriggerEffectParam("Clear", strBoolClear, false);
	}
	
	public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
	{
		RandomMap.AddTriggerEffect("Army Set Stance");

		RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
		RandomMap.SetTriggerEffectParam("Stance", stanceStr, false);
	}
	
	/// <summary>
	/// Diplomacy and Diplomacy One Way write the same Player1, Status and Player2 parameters and
	/// differ only in the effect name.
	/// </summary>
	public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
	{
		RandomMap.AddTriggerEffect("Diplomacy");
		
		RandomMap.SetTriggerEffectParamInt("Player1", player1ID, false);
		RandomMap.SetTriggerEffectParam("Status", strStatus, false);
		RandomMap.SetTriggerEffectParamInt("Player2", player2ID, false);
	}
	
	
	public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
	{
		RandomMap.AddTriggerEffect("Diplomacy One Way");
		
		RandomMap.SetTriggerEffectParamInt("Player1", player1ID, false);
		RandomMap.SetTriggerEffectParam("Status", strStatus, false);
		RandomMap.SetTriggerEffectParamInt("Player2", player2ID, false);
	}
	

	public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
	{
		RandomMap.AddTriggerEffect("Grant Resources");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ResName", strResource, false);
		RandomMap.SetTriggerEffectParamInt("Amount", amount, false);
	}
	
	/// <summary>
	/// The revealer gets a name here, and TriggerEffect_RevealerSetActiveState refers to it only by
	/// that name, so both strRevealerName values must match.
	/// </summary>
	public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly)
	{
		RandomMap.AddTriggerEffect("Revealer : Create");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("RevealerName", strRevealerName, false);
		RandomMap.SetTriggerEffectParam("RevealerLoc", strPos, false);
		RandomMap.SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
		RandomMap.SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
	}
	
	public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
	{
		RandomMap.AddTriggerEffect("Revealer : Set Active State");

		RandomMap.SetTriggerEffectParam("RevealerName", strRevealerName, false);
		RandomMap.SetTriggerEffectParam("ActiveState", strBool, false);
	}
	
	/// <summary>
	/// Names an AI function for playerID and passes one int parameter. The function name goes out
	/// as given.
	/// </summary>
	public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
	{
		RandomMap.AddTriggerEffect("AI Func");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("FnName", strFuncName, false);
		RandomMap.SetTriggerEffectParamInt("Parameter", parameter, false);
	}
	
	/// <summary>
	/// Unlike TriggerEffect_UnitCreate, this also writes Count and Heading.
	/// </summary>
	public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading)
	{
		RandomMap.AddTriggerEffect("Unit Create Multi");
	
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
		RandomMap.SetTriggerEffectParam("Location", strPos, false);
		RandomMap.SetTriggerEffectParamInt("Count", count, false);
		RandomMap.SetTriggerEffectParamInt("Heading", heading, false);
	}
	
	public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
	{
		RandomMap.AddTriggerEffect("Unit Create");
	

		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
		RandomMap.SetTriggerEffectParam("Location", strPos, false);
	}
	
	public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
	{
		RandomMap.AddTriggerEffect("Set Tech Status");
		
		RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
		RandomMap.SetTriggerEffectParamInt("TechID", techID, false);
		RandomMap.SetTriggerEffectParamInt("Status", statusToSet, false);
	}
	
	
	/// <summary>
	/// The argument is named triggerID but is written under the EventID key.
	/// </summary>
	public void TriggerEffect_FireEvent(int triggerID)
	{
		RandomMap.AddTriggerEffect("Fire Event");
		RandomMap.SetTriggerEffectParamInt("EventID", triggerID, false);
	}

	public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
	{
		RandomMap.AddTriggerEffect("Render Fog/Black Map");
		
		RandomMap.SetTriggerEffectParam("Fog", boolShowFog, false);
		RandomMap.SetTriggerEffectParam("Black", boolShowBlackMap, false);
	}
	
	public void TriggerEffect_PlaySoundSet(string strSetName)
	{
		RandomMap.AddTriggerEffect("Play SoundSet");

		RandomMap.SetTriggerEffectParam("SetName", strSetName, false);
	}
	
	/// <summary>
	/// The target unit goes through SetTriggerEffectParamUnit under SrcObject, not through an int
	/// setter.
	/// </summary>
	public void TriggerEffect_AttachEffect(int unitID, string filename)
	{
		RandomMap.AddTriggerEffect("Attach Effect");
		
		RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
		RandomMap.SetTriggerEffectParam("Filename", filename, false);
	}

	/// <summary>
	/// Runs every generation step in a fixed order, and each SetStatusText call reports a higher
	/// progress value than the one before.
	/// </summary>
	public override void Main() {
		// UtilsGT_PreInit runs before any map setup; UtilsGT_Init runs later, only after the quest
		// areas and external objects are placed.
		UtilsGT_PreInit();

		SetStatusText("",0.01f);

		// Set size
		m_MapSize = VariableGet("mapSize", m_MapSize);
		// Case-insensitive compares, so small or LARGE also match. Any other value keeps the
		// current m_PlayerTiles and m_MapSizeMultiplier.
		if (string.Compare(m_MapSize, "Small", true) == 0)
		{
			m_PlayerTiles = m_PlayerTilesS;
			m_MapSizeMultiplier = m_MapSizeMultiplierS;
		}
		else if (string.Compare(m_MapSize, "Large", true) == 0)
		{
			m_PlayerTiles = m_PlayerTilesL;
			m_MapSizeMultiplier = m_MapSizeMultiplierL;
		}

		// Side length is twice the square root of the tile count, truncated. For example, 10000
		// tiles gives sqrt 100, times 2, so a 200 by 200 map.
		int size = (int)(2.0 * Math.Sqrt(m_PlayerTiles));
		Info("Map size="+size+"m x "+size+"m");
		SetMapSize(size, size);

		GetTerrain(m_DefaultTerrain);
		InitializeAsLandWithMix(baseMix, 5, 0f);

		SetMapType(m_MapType);

		SetStatusText("",0.10f);

		// Create classes.
		Class playerClass = new Class("player");
		Class cliffClass = new Class("cliff");
		Class forestClass = new Class("forest");
		Class waterClass = new Class("Water");
		Class questClass = new Class("questTargets");
		Class hillClass = new Class("hill");

		// Some constraints
		Constraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2.0f);
		Constraint avoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 4.0f);
		Constraint landConstraint = new TerrainDistanceConstraint("land constraint", "Land", true, 3.0f);
		Constraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5.0f);
		// Keeps features 20 m from player areas; the dangerous animals and berry bushes use it.
		Constraint playerConstraint = new ClassDistanceConstraint("keep away from the player", playerClass, 20.0f);
		// Two radii around quest targets: most features keep 5 m away, while predators use the 30
		// m constraint that follows.
		Constraint questTargetConstraint = new ClassDistanceConstraint("quest target constraint", questClass, 5.0f);
		Constraint questTargetFarConstraint = new ClassDistanceConstraint("quest target constraint far", questClass, 30.0f);
		Constraint cliffConstraint = new ClassDistanceConstraint("avoid cliffs", cliffClass, 13.0f);
		Constraint forestResourceConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);
		Constraint hillConstraint = new ClassDistanceConstraint("hill v hill", hillClass, 35.0f);
		Constraint forestConstraint = new ClassDistanceConstraint("forest vs forest", forestClass, 40.0f);

		// Resource constraints
		Constraint fishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 25.0f);
		// A maximum-distance constraint, unlike the minimum-distance ones around it, so shore fish
		// stay within 6 m of land.
		Constraint fishLand = new TerrainMaxDistanceConstraint("fish Near Shore", "Land", true, 6.0f);

		Constraint berryBushConstraint = new TypeDistanceConstraint("berry vs berry", "BerryBush", 35.0f);
		Constraint sForestConstraint = new ClassDistanceConstraint("small avoid forest", forestClass, 10.0f);

		// Unified resource constraints
		Constraint goldConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 75.0f);
		Constraint stoneConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 75.0f);

		//custom gaia
		Constraint deerConstraint = new TypeDistanceConstraint("deer vs deer", "deer", 40.0f);

		Constraint deerGoldConstraint = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
		deerGoldConstraint.SetBufferDistance(10.0f);
		
		Constraint deerStoneConstraint = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
		deerStoneConstraint.SetBufferDistance(10.0f);
		
		Constraint deerTreeConstraint = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
		deerTreeConstraint.SetBufferDistance(10.0f);
		
		// predatorType and dangerousType are not set in Main; these constraints space each kind
		// from its own kind, 80 m and 60 m apart.
		Constraint predatorConstraint = new TypeDistanceConstraint("predator vs predator", predatorType, 80.0f);
		Constraint predatorForestConstraint = new ClassDistanceConstraint("predator vs forest", forestClass, 10.0f);

		Constraint dangerConstraint = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60.0f);
		Constraint dangerForestConstraint = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10.0f);


		// Players
		SetStatusText("",0.3f);
		SetPlacementTeam(0);
		SetPlacementSection(0.58f, 0.67f);
		PlacePlayersCircular(0.4f, 0.4f, 0.0f);
		// Player areas join playerClass here, and playerConstraint and GenerateNuggets later
		// measure from that class.
		CreatePlayerAreas(playerClass, 100, false);
		SetStatusText("",0.4f);

		// Quest areas
		Area qArea1 = new Area("Quest_Area_A");
		// Each quest area is 20*20 = 400 tiles, converted to a map fraction for both minimum and
		// maximum, so its size is fixed; all four use coherence 1.0.
		qArea1.SetQuest(true);
		qArea1.SetSize(AreaTilesToFraction(20*20), AreaTilesToFraction(20*20));
		// The four quest areas sit at (0.75, 0.75), (0.8, 0.5), (0.5, 0.8) and the centre (0.5,
		// 0.5).
		qArea1.SetLocation(0.75f, 0.75f);
		qArea1.SetCoherence(1.0f);
		qArea1.Build();
		Area qArea2 = new Area("Quest_Area_B");
		qArea2.SetQuest(true);
		qArea2.SetSize(AreaTilesToFraction(20*20), AreaTilesToFraction(20*20));
		qArea2.SetLocation(0.8f, 0.5f);
		qArea2.SetCoherence(1.0f);
		qArea2.Build();
		Area qArea3 = new Area("Quest_Area_C");
		qArea3.SetQuest(true);
		qArea3.SetSize(AreaTilesToFraction(20*20), AreaTilesToFraction(20*20));
		qArea3.SetLocation(0.5f, 0.8f);
		qArea3.SetCoherence(1.0f);
		qArea3.Build();
		Area qArea4 = new Area("Quest_Area_D");
		qArea4.SetQuest(true);
		qArea4.SetSize(AreaTilesToFraction(20*20), AreaTilesToFraction(20*20));
		qArea4.SetLocation(0.5f, 0.5f);
		qArea4.SetCoherence(1.0f);
		qArea4.Build();

		// Runs after the quest areas are built. questClass, passed here, is the class that
		// questTargetConstraint and questTargetFarConstraint measure from in later steps.
		PlaceExternalObjects(questClass, 0);

		UtilsGT_Init();

		// Lakes
		
		SetStatusText("",0.5f);
		
		
		// The lakes are built before cliffs, hills and objects, so the water-distance constraints
		// used later already find them.
		Area eastLake = new Area("east lake");
		eastLake.SetSize(0.04f, 0.04f);
		eastLake.SetWaterType(waterType);
		eastLake.SetBaseHeight(4);
		eastLake.AddConstraint(avoidAll);
		eastLake.AddConstraint(questTargetConstraint);
		eastLake.SetLocation(0.75f, 0.25f);
		eastLake.SetCoherence(0.4f);
		// A lake that cannot be built under its constraints is skipped without a warning; the fish
		// placed into eastLake and westLake below then have no lake to go into.
		eastLake.SetWarnFailure(false);
		eastLake.Build();
		
		Area westLake = new Area("west lake");
		westLake.SetSize(0.04f, 0.04f);
		westLake.SetWaterType(waterType);
		westLake.SetBaseHeight(4);
		westLake.AddToClass(waterClass);
		westLake.AddConstraint(avoidAll);
		westLake.AddConstraint(questTargetConstraint);
		westLake.SetObeyWorldCircleConstraint(false);
		westLake.SetLocation(0.25f, 0.75f);
		westLake.SetCoherence(0.4f);
		westLake.SetWarnFailure(false);
		westLake.Build();
		
		// Cliffs
		
		
		SetStatusText("",0.60f);
		

		Area ic = new Area("west cliff");
		ic.SetSize(0.04f, 0.04f);
		ic.SetMix(baseMix);
		ic.SetWarnFailure(false);
		ic.SetCliffType(cliffType);
		ic.AddToClass(cliffClass);
		ic.AddConstraint(avoidAll);
		ic.AddConstraint(avoidWater);
		ic.AddConstraint(questTargetConstraint);
		
		ic.SetObeyWorldCircleConstraint(false);
		ic.SetCliffEdge(1, 1.0f, 0.1f, 1.0f, 0);
		ic.SetCliffHeight(6, 0.8f, 0.8f, false);
		ic.SetLocation(0.15f, 0.5f);
		
		// The influence segment runs from (0.35, 0.5) to (0.02, 0.5), a horizontal line on the
		// west side through the cliff's location at (0.15, 0.5).
		ic.AddInfluenceSegment(0.35f, 0.5f, 0.02f, 0.5f);
		
		
		
		ic.SetCoherence(0.7f);
		ic.SetSmoothDistance(10);
		ic.Build();
		
		Area ic2 = new Area("east cliff");
		ic2.SetSize(0.04f, 0.04f);
		ic2.SetMix(baseMix);
		ic2.SetWarnFailure(false);
		ic2.SetCliffType(cliffType);
		ic2.AddToClass(cliffClass);
		ic2.AddConstraint(avoidAll);
		ic2.AddConstraint(avoidWater);
		ic2.AddConstraint(questTargetConstraint);
		
		ic2.SetObeyWorldCircleConstraint(false);
		ic2.SetCliffEdge(1, 1.0f, 0.1f, 1.0f, 0);
		ic2.SetCliffHeight(6, 0.8f, 0.8f, false);
		ic2.SetLocation(0.5f, 0.15f);
		
		// Mirrors the west cliff with a vertical segment from (0.5, 0.35) to (0.5, 0.02), through
		// the location (0.5, 0.15).
		ic2.AddInfluenceSegment(0.5f, 0.35f, 0.5f, 0.02f);
		
		
		
		ic2.SetCoherence(0.7f);
		ic2.SetSmoothDistance(10);
		ic2.Build();
		
		// Hills
		SetStatusText("",0.63f);

		// 8 hills per multiplier step. Each iteration makes one attempt, and a failed build is
		// neither retried nor reported, because SetWarnFailure is false.
		int num = 8*m_MapSizeMultiplier;
		for(int i = 0; i < num; ++i)
		{
			Area a = new Area("hill"+i);
		
			// random size
			int areaSize = RandInt(200,500);
			float fSize = AreaTilesToFraction(areaSize);
			a.SetSize(fSize, fSize);
			
			// random other stuff
			a.SetCoherence(RandFloat(0.7f,0.9f));
			a.SetSmoothDistance(RandInt(5,10));
			a.SetMinBlobs(2);
			a.SetMaxBlobs(4);
			a.SetMinBlobDistance(5.0f);
			a.SetMaxBlobDistance(20.0f);
			
			// random height
			float height = 2.0f+2.0f*(areaSize-200.0f)/(500.0f-200.0f);
			float hillHeight = RandFloat(2.0f, height);
			a.SetBaseHeight(hillHeight);
			a.SetElevationType(ELEVATION_HILL);
			a.SetElevationEdgeFalloffDist(6.0f);
			a.SetElevationRelative(true);
			a.SetHeightBlend(2);
						
			a.SetWarnFailure(false);
			a.AddConstraint(cliffConstraint);
			// Hills keep 35 m from each other and 13 m from cliffs, which are already built at
			// this point.
			a.AddConstraint(hillConstraint);
			a.AddConstraint(questTargetConstraint);
			
			a.AddToClass(hillClass);
			
			a.Build();
		}
		
		// Forestss
		SetStatusText("",0.66f);
		int forestNum=7*m_MapSizeMultiplier;
		m_FailCount = 0;
		for (int i=0; i<forestNum; i++)
		{
			Area a = new Area("forest"+i);
			a.SetWarnFailure(false);
			// Forest size ranges from 100 to 200 tiles, and forests are spaced 40 m apart by
			// forestConstraint.
			a.SetSize(AreaTilesToFraction(100), AreaTilesToFraction(200));
			a.SetForestType(forestType);
			a.SetForestDensity(1.0f);
			a.SetForestClumpiness(0.4f);
			a.SetForestUnderbrush(0.0f);
			a.SetMinBlobs(2);
			a.SetMaxBlobs(4);
			a.SetMinBlobDistance(5.0f);
			a.SetMaxBlobDistance(20.0f);
			a.SetCoherence(0.5f);
			a.SetSmoothDistance(5);
			a.AddToClass(forestClass);
			
			a.AddConstraint(avoidAll);
			a.AddConstraint(cliffConstraint);
			a.AddConstraint(forestConstraint);
			a.AddConstraint(forestResourceConstraint);
			a.AddConstraint(questTargetConstraint);
			// A failure still uses up one loop index, since continue advances i, so forestNum
			// limits attempts rather than built forests. For example, with forestNum 14 and
			// failures at i = 3 to 7, the fifth failure breaks and i = 8 to 13 are never tried.
			if (a.Build() == false)
			{
				// Stop trying once we fail 5 times in a row.
				m_FailCount++;
				if (m_FailCount < 5)
					continue;
				else
					break;
			}
			else
				m_FailCount=0;
		}

		// Goldz

		SetStatusText("",0.7f);
		
		
		// Mines are placed around the map centre (0.5, 0.5), up to half the map width in metres
		// away, and goldConstraint spaces them.
		int numGold = 5*m_MapSizeMultiplier;
		ObjectDef go = new ObjectDef("GoldMine");
		go.AddItem("MineGold", 1, 0.0f);
		go.SetMinDistance(0.0f);
		go.SetMaxDistance(XFractionToMeters(0.5f));
		go.AddConstraint(avoidAll);
		go.AddConstraint(cliffConstraint);
		go.AddConstraint(questTargetConstraint);
		go.AddConstraint(goldConstraint);
		go.PlaceAtLoc(0,0.5f,0.5f,numGold);

		int numStone = 5*m_MapSizeMultiplier;
		ObjectDef st = new ObjectDef("StoneMine");
		st.AddItem("MineStone", 1, 0.0f);
		st.SetMinDistance(0.0f);
		st.SetMaxDistance(XFractionToMeters(0.5f));
		st.AddConstraint(avoidAll);
		st.AddConstraint(cliffConstraint);
		st.AddConstraint(questTargetConstraint);
		st.AddConstraint(stoneConstraint);
		// Stone uses the same settings as gold with its own constraint, and it is placed after
		// gold.
		st.PlaceAtLoc(0,0.5f,0.5f,numStone);

		// Stragglers

		SetStatusText("",0.8f);
		

		
		ObjectDef tst = new ObjectDef("straggler tree");
		// Each straggler group combines stragglerTreeType and grassBladesType items, and
		// 15*m_MapSizeMultiplier groups are requested around the centre.
		tst.AddItem(stragglerTreeType, 3, 3.0f);
		tst.AddItem(grassBladesType,2, 2.0f);
		tst.SetMinDistance(0.0f);
		tst.SetMaxDistance(XFractionToMeters(0.5f));
		tst.AddConstraint(avoidAll);
		tst.AddConstraint(avoidWater);
		tst.AddConstraint(questTargetConstraint);
		tst.PlaceAtLoc(0,0.5f,0.5f,15*m_MapSizeMultiplier);
		
		// deer
		SetStatusText("",0.83f);
		int herdSize = RandInt(6,8);
		// The loop starts at 1, so it places 6*m_MapSizeMultiplier - 1 herds, for example 5 when
		// the multiplier is 1. herdSize is drawn once, before the loop, so every herd has the same
		// size.
		for (int i = 1; i < 6*m_MapSizeMultiplier; i++)
		{
			// region and huntableType are not set in Main. The constraints are added to MainArea
			// before Place so that they apply to this herd.
			GenericHuntingArea hunt = new GenericHuntingArea(region, huntableType, herdSize);
			hunt.MainArea.AddConstraint(questTargetConstraint);
			hunt.MainArea.AddConstraint(deerConstraint);
			hunt.MainArea.AddConstraint(deerGoldConstraint);
			hunt.MainArea.AddConstraint(deerStoneConstraint);
			hunt.MainArea.AddConstraint(deerTreeConstraint);
			hunt.MainArea.AddConstraint(avoidWater);
			hunt.MainArea.AddConstraint(cliffConstraint);
			
			hunt.Place();
		}
		
		// predator
		
		
		SetStatusText("",0.86f);
		
		
		ObjectDef animal = new ObjectDef("predator");
		
		// Drawn once, so every predator group has the same predatorNum; 2*m_MapSizeMultiplier
		// groups are requested, each kept 30 m from quest targets.
		int predatorNum = RandInt(1,suggestedPredatorNum);
		animal.AddItem(predatorType, predatorNum, 4.0f);
		animal.SetMinDistance(0.0f);
		animal.SetMaxDistance(XFractionToMeters(0.5f));
		animal.AddConstraint(avoidAll);
		animal.AddConstraint(avoidWater);
		animal.AddConstraint(cliffConstraint);
		animal.AddConstraint(predatorConstraint);
		animal.AddConstraint(predatorForestConstraint);
		animal.AddConstraint(questTargetFarConstraint);
		animal.PlaceAtLoc(0, 0.5f, 0.5f, 2*m_MapSizeMultiplier);
		
		
		// dangerous
		
		SetStatusText("",0.89f);
		
		ObjectDef dangerous = new ObjectDef("dangerous");
		
		dangerous.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
		
		dangerous.SetMinDistance(0.0f);
		dangerous.SetMaxDistance(XFractionToMeters(0.5f));
		dangerous.AddConstraint(avoidAll);
		dangerous.AddConstraint(avoidWater);
		dangerous.AddConstraint(cliffConstraint);
		
		dangerous.AddConstraint(playerConstraint);
		dangerous.AddConstraint(dangerConstraint);
		dangerous.AddConstraint(dangerForestConstraint);
		dangerous.AddConstraint(questTargetConstraint);
		
		// The loop starts at 1, so it makes 3*m_MapSizeMultiplier - 1 single placements, for
		// example 2 when the multiplier is 1.
		for (int i = 1; i < 3*m_MapSizeMultiplier; i++)
		{
			dangerous.PlaceAtLoc(0, 0.5f, 0.5f, 1);
		}
		
		
		SetStatusText("",0.92f);
		ObjectDef b = new ObjectDef("BerryBush");
		int berryNum = 4*m_MapSizeMultiplier;
		// Each of the berryNum placements adds a group of 4 bushes. Groups keep 35 m between
		// bushes, 10 m from forest and 20 m from players.
		b.AddItem("BerryBush", 4, 3.0f);
		b.SetMinDistance(0.0f);
		b.SetMaxDistance(XFractionToMeters(0.5f));
		b.AddConstraint(avoidAll);
		b.AddConstraint(avoidWater);
		b.AddConstraint(cliffConstraint);
		b.AddConstraint(sForestConstraint);
		b.AddConstraint(berryBushConstraint);
		b.AddConstraint(playerConstraint);
		b.AddConstraint(questTargetConstraint);
		b.PlaceAtLoc(0, 0.5f, 0.5f, berryNum);

		// Fish fish fish *chomp*
		SetStatusText("",0.95f);
		// Shore fish have no quest target constraint, unlike the lake fish below, and must satisfy
		// both land constraints.
		ObjectDef fish = new ObjectDef("shoreFish");
		fish.AddItem("Resource_Fish", 1, 0.0f);
		fish.SetMinDistance(0.0f);
		fish.SetMaxDistance(XFractionToMeters(0.5f));
		fish.AddConstraint(fishConstraint);
		fish.AddConstraint(fishLand);
		fish.AddConstraint(landConstraint);
		fish.PlaceAtLoc(0, 0.5f, 0.5f, 3*m_MapSizeMultiplier);

		ObjectDef efish = new ObjectDef("east fish");
		efish.AddItem("Resource_Fish", 1, 0.0f);
		// Lake fish are placed inside their lake with distances of 1 to 3, while shore fish may go
		// up to half the map width from the centre.
		efish.SetMinDistance(1);
		efish.SetMaxDistance(3);
		efish.AddConstraint(fishConstraint);
		efish.AddConstraint(landConstraint);
		efish.AddConstraint(questTargetConstraint);
		efish.PlaceInArea(0, eastLake, 2*m_MapSizeMultiplier);
		
		ObjectDef wfish = new ObjectDef("west fish");
		wfish.AddItem("Resource_Fish", 1, 0.0f);
		wfish.SetMinDistance(1);
		wfish.SetMaxDistance(3);
		wfish.AddConstraint(fishConstraint);
		wfish.AddConstraint(landConstraint);
		wfish.AddConstraint(questTargetConstraint);
		wfish.PlaceInArea(0, westLake, 2*m_MapSizeMultiplier);

		SetStatusText("",0.98f);

		// Runs last, after every other feature, and receives the player, quest and cliff classes
		// built above.
		GenerateNuggets(m_MapSize, playerClass, questClass, cliffClass,false);
	}
}
