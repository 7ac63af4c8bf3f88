using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// A new start of the player; the save is empty unless lines are given.
	static Player Start(params string[] save)
	{
		File.WriteAllLines("playerprefs.txt", save);
		return new Player();
	}

	static string Run(Player p, params string[] commands)
	{
		foreach (string c in commands)
			p.Command(c);
		return p.Show();
	}

	[Fact]
	public void Job01_StartShowsLevelOneAndTheDamageScreen()
	{
		Player p = Start();
		string s = p.Show();
		Assert.Equal(100, p.shoot.showgui);
		foreach (string text in new[] { "level 1", "Yellow Cat", "Health: 8.00", "Worth: $2.00", "Kill: 0", " 0.00 cps", "$: 0.00",
			"Damage: 1.00", "Cost: $10.00", "Range: 4.50 meter", "Cost: $15.00", "AutoSpit: 0.00 slime per sec", "Cost: $40.00" })
			Assert.Contains(text, s);
	}
}
