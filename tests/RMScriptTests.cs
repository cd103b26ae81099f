using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The stand-in engine keeps its map variables in static state, so every test stays in this one class.
public class RMScriptTests
{
	static string[] Capture(Action<RMScript> run, params string[] variables)
	{
		// The variables are static, so clearing them keeps one test's values out of the next. Each
		// entry is split at every '=', so a value keeps only the text before its next '='.
		RandomMap.Variables.Clear();
		foreach (string variable in variables)
		{
			string[] pair = variable.Split('=');
			RandomMap.Variables[pair[0]] = pair[1];
		}
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			run(new RMScript());
		}
		finally
		{
			// Restores the real console even when the action throws, so later output is not
			// swallowed.
			Console.SetOut(console);
		}
		return output.ToString().Split('\n').Select(line => line.TrimEnd('\r')).Where(line => line.Length > 0).ToArray();
	}

	[Theory]
	[InlineData("Small", 236, 1)]
	[InlineData("LARGE", 379, 4)]
	[InlineData("Huge", 316, 2)]
	public void MainSizesTheMapAndScalesItsCounts(string mapSize, int meters, int multiplier)
	{
		string[] lines = Capture(script => script.Main(), "mapSize=" + mapSize);

		Assert.Equal("Map size=" + meters + "m x " + meters + "m", lines[0]);
		// Small is the 1x baseline of 8 hills, 5 gold mines and 5 herds. The test expects LARGE to
		// count as Large, giving 32 hills, 20 mines and 23 herds.
		Assert.Equal(8 * multiplier, lines.Count(line => Regex.IsMatch(line, @"^Area hill\d+$")));
		Assert.Contains("Place " + 5 * multiplier + " x GoldMine: 1 MineGold", lines);
		int[] herds = lines.Select(line => Regex.Match(line, @"^Place 1 x herd in .*: (\d+) Deer$"))
			.Where(match => match.Success).Select(match => int.Parse(match.Groups[1].Value)).ToArray();
		Assert.Equal(6 * multiplier - 1, herds.Length);
		Assert.All(herds, size => Assert.InRange(size, 6, 8));
	}

	[Theory]
	[InlineData("33", 2, "225", "0.27", "0.27")]
	[InlineData("99", 4, "700", "0.7", "0.7")]
	[InlineData("7", 0, "150", "0.18", "0.15")]
	public void MainScalesTheNuggetsToThePlayerTier(string playerLevel, int tier, string hp, string melee, string ranged)
	{
		string[] lines = Capture(script => script.Main(), "playerLevel=" + playerLevel);

		int quest = Array.IndexOf(lines, "Effect Quest Var Set");
		Assert.Equal(new[] { "  QVName=GT_PlayerTier", "  Value=" + tier }, lines.Skip(quest + 1).Take(2));
		// The three Delta lines are hit points, then melee and ranged DPS, in UtilsGT_Init's
		// order; all three must be absolute.
		string[] deltas = lines.Where(line => line.StartsWith("  Delta=")).ToArray();
		Assert.Equal(new[] { "  Delta=" + hp, "  Delta=" + melee, "  Delta=" + ranged }, deltas);
		Assert.Equal(3, lines.Count(line => line == "  Relativity=Absolute"));
	}

	[Fact]
	public void QuestHelperAddsItsEffect()
	{
		Assert.Equal(new[] { "Effect Quest Var Modify", "  QVName=score", "  Oper=+", "  Value=3" },
			Capture(script => script.TriggerEffect_QuestVarModify("score", "+", 3)));
	}

	[Fact]
	public void ArmyHelperDeploysWithHeadingZero()
	{
		Assert.Equal(new[] { "Effect Army Deploy", "  SrcArmy=1,4", "  ProtoName=Hoplite", "  Location=12", "  Count=5", "  Heading=0", "  Clear=true" },
			Capture(script => script.TriggerEffect_ArmyDeploy(1, 4, "Hoplite", "12", 5, "true")));
	}

	[Fact]
	public void PlayerAndUnitHelpersAddTheirOwnEffects()
	{
		string[] lines = Capture(script =>
		{
			script.TriggerEffect_ModifyProtounit(2, "Nugget", ModifyProtoUnitFields.RangedDPS, 1.5f);
			script.TriggerEffect_PlayerDestroyAllUnits(3);
		});

		// RangedDPS prints as Field=2, its position in ModifyProtoUnitFields.
		Assert.Equal(new[] { "Effect Modify ProtoUnit", "  PlayerID=2", "  ProtoUnit=Nugget", "  Field=2", "  Delta=1.5", "  Relativity=Absolute",
			"Effect Player Destroy All Units", "  Player=3" }, lines);
	}

	[Fact]
	public void PresentationHelperFlashesTheUI()
	{
		Assert.Equal(new[] { "Effect Flash UI", "  Name=Minimap", "  FlashLimit=3", "  ColorR=1", "  ColorG=0.5", "  ColorB=0" },
			Capture(script => script.TriggerEffect_FlashUI("Minimap", 3, 1f, 0.5f, 0f)));
	}
}
