// One herd of a region's huntable animal, placed inside an area of its own. The caller adds its
// constraints to MainArea before Place().
public class GenericHuntingArea
{
	public Area MainArea;

	string m_HuntableType;
	int m_Count;

	public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
	{
		m_HuntableType = huntableType;
		m_Count = count;

		MainArea = new Area(region + " hunting area");
		float size = RandomMap.AreaTilesToFraction(200);
		MainArea.SetSize(size, size);
		MainArea.SetWarnFailure(false);
	}

	public void Place()
	{
		if (MainArea.Build() == false)
			return;

		ObjectDef herd = new ObjectDef("herd");
		herd.AddItem(m_HuntableType, m_Count, 2.0f);
		herd.PlaceInArea(0, MainArea, 1);
	}
}
