// Stand-in for the game engine's start: it does the engine's part and no more. Each argument
// name=value becomes a map variable, then the script is created and its Main() runs.
public static class Host
{
	public static void Main(string[] args)
	{
		foreach (string arg in args)
		{
			int split = arg.IndexOf('=');
			if (split > 0)
				RandomMap.Variables[arg.Substring(0, split)] = arg.Substring(split + 1);
		}
		new RMScript().Main();
	}
}
