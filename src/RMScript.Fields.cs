/*
 * Declares the script's shared state: a terrain table and an animal table, each filled with one
 * entry by the constructor, fixed tech ID tables, trigger counters, level and nugget settings, and
 * map size defaults with small and large variants.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Keyed by terrain name; the default terrain name set below matches the only key the
    /// constructor adds.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    /// <summary>
    /// Keyed by region, so the Mediterranean region stored in the Greek Rocky terrain finds the one
    /// animal entry added here.
    /// </summary>
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    Class playerGroupingClass = new Class("player Grouping");

    string m_PopupTextResourceBonus = "{61954}";

    /// <summary>
    /// Both trigger counters start at 1001, and nothing in this file advances them.
    /// </summary>
    int m_CurrentCTTriggerIndex = 1001;
    int m_CurrentCHTriggerIndex = 1001;

    int m_TechStatusActive = 2;
    int m_TechStatusObtainable = 1;

    /// <summary>
    /// Holds eight IDs, matching the eight rows of each age table below.
    /// </summary>
    int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };

    int[,] m_TechData_Age = new int[,]
    {
        { 0, 1, 2 },
        { 110, 111, 112 },
        { 773, 774, 775 },
        { 830, 831, 832 },
        { 1917, 1918, 1919 },
        { 1483, 1418, 1419 },
        { 1573, 1574, 1575 },
        { 2365, 2366, 2367 }
    };

    /// <summary>
    /// Row 1 is identical to the same row of m_TechData_Age; most other rows differ.
    /// </summary>
    int[,] m_TechData_ChampionAge = new int[,]
    {
        { 0, 1498, 1179 },
        { 110, 111, 112 },
        { 1777, 1499, 1181 },
        { 1757, 1500, 1180 },
        { 1917, 1992, 1993 },
        { 1483, 1501, 1505 },
        { 1744, 1646, 1648 },
        { 2365, 2467, 2468 }
    };

    /// <summary>
    /// -1 fills every cell except all of row 1 and the first cell of row 5.
    /// </summary>
    int[,] m_TechData_DummyAge = new int[,]
    {
        { -1, -1, -1 },
        { 442, 443, 444 },
        { -1, -1, -1 },
        { -1, -1, -1 },
        { -1, -1, -1 },
        { 1484, -1, -1 },
        { -1, -1, -1 },
        { -1, -1, -1 }
    };

    int _gtCurrentTrackingIndex = 1001;
    readonly int _gtLevelsPerTier = 5;
    readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// The three nugget arrays each hold five values, one per index.
    /// </summary>
    readonly float[] _gtNuggetHp = new float[] { 150f, 180f, 225f, 450f, 700f };
    readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
    readonly string _gtPlayerTier = "GT_PlayerTier";
    readonly int _gtStartingPlayerLevel = 20;

    string m_DefaultTerrain = "Greek Rocky";
    string m_MapSize = "Standard";
    string m_MapType = "water";

    int m_PlayerTiles = 25000;
    int m_PlayerTilesS = 14000;
    int m_PlayerTilesL = 36000;

    /// <summary>
    /// The multipliers double from small to default to large (1, 2, 4), while the tile counts above
    /// do not scale by that factor.
    /// </summary>
    int m_MapSizeMultiplier = 2;
    int m_MapSizeMultiplierS = 1;
    int m_MapSizeMultiplierL = 4;

    public RMScript()
    {
        terrainList["Greek Rocky"] = new TerrainData
        {
            baseMix = "greek_rocky_mix",
            cliffType = "GreekCliff",
            waterType = "GreekLake",
            forestType = "GreekPineForest",
            stragglerTreeType = "TreePine",
            grassBladesType = "GrassBlades",
            region = TerrainPickerRegionType.Mediterranean
        };
        animalList[TerrainPickerRegionType.Mediterranean] = new AnimalCollective
        {
            huntableType = "Deer",
            predatorType = "Wolf",
            dangerousType = "Boar",
            suggestedPredatorNum = 3,
            suggestedDangerousTypeNum = 2
        };
    }
}
