using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game run as the player stand-in runs it: a new start, commands, and what they leave behind.
public class GameTests
{
	// A new start of the player; the save is empty unless lines are given.
	static Player Start(params string[] save)
	{
		// With no lines the file is left empty, so a bare Start begins from defaults and not from
		// what an earlier test saved. The Player constructor nulls PlayerPrefs.prefs, so the first
		// Get reads this file afresh.
		File.WriteAllLines("playerprefs.txt", save);
		// The constructor already runs one frame with no click, so Start, Update and OnGUI have
		// each been called once before the test looks.
		return new Player();
	}

	/// <summary>
	/// Returns the controls of the last frame that ran. show, focus and kongregate run no frame, so
	/// after them the text still comes from an earlier frame.
	/// </summary>
	static string Run(Player p, params string[] commands)
	{
		foreach (string c in commands)
			p.Command(c);
		return p.Show();
	}

	/// <summary>
	/// Catches standard output, where the stubs print LoadLevel, ExternalCall and Debug.Log. The
	/// finally block restores the real writer even when the action throws.
	/// </summary>
	static string Output(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { act(); } finally { Console.SetOut(console); }
		return w.ToString();
	}

	/// <summary>
	/// Allows a relative 1e-4 plus an absolute 1e-3 for float rounding. For example, 4200 may be
	/// off by 0.421, but an expected 0 tolerates only 0.001.
	/// </summary>
	static void Near(double expected, double actual)
	{
		Assert.True(Math.Abs(expected - actual) <= Math.Abs(expected) * 1e-4 + 1e-3, expected + " expected, was " + actual);
	}

	/// <summary>
	/// Only scene objects count. Prefabs built by Player are not in the scene, so
	/// With&lt;rocket&gt;() finds fired copies but never the bullet prefab.
	/// </summary>
	static GameObject[] With<T>() where T : Component
	{
		return GameObject.scene.Where(g => g.GetComponent<T>() != null).ToArray();
	}

	/// <summary>
	/// A curtime save line set secondsAgo seconds before now, in Unix seconds.
	/// </summary>
	static string Now(int secondsAgo)
	{
		return "curtime=" + (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - secondsAgo);
	}

	[Fact]
	public void Job01_StartShowsLevelOneAndTheDamageScreen()
	{
		Player p = Start();
		string s = p.Show();
		Assert.Equal(100, p.shoot.showgui);
		// Place writes each control as one line joining kind, position and text with spaces, so
		// each label only has to appear somewhere in the frame's text.
		foreach (string text in new[] { "level 1", "Yellow Cat", "Health: 8.00", "Worth: $2.00", "Kill: 0", " 0.00 cps", "$: 0.00",
			"Damage: 1.00", "Cost: $10.00", "Range: 4.50 meter", "Cost: $15.00", "AutoSpit: 0.00 slime per sec", "Cost: $40.00" })
			Assert.Contains(text, s);
	}

	[Fact]
	public void Job02_AClickShootsAGreenBulletThatHitsAndExplodes()
	{
		Player p = Start();
		// A click makes Input.GetButtonDown("Fire1") true for that one frame.
		p.Command("click 400 500");
		GameObject bullet = With<rocket>().Single();
		Assert.Equal(Color.green, bullet.GetComponent<Renderer>().material.color);
		Assert.Equal(new Vector3(0, 1, -1.5f), bullet.transform.position);
		Vector3 force = bullet.GetComponent<Rigidbody>().force;
		// The stub Rigidbody only stores the force; the next frame's physics step is what reads
		// it.
		Near(p.shoot.scalerange * 100, force.x);
		Assert.Equal(300, force.y);
		Assert.Equal(0, force.z);

		// 0.02 / 0.02 rounds to one frame. Its physics step sends OnCollisionEnter once to target
		// and bullet, because the bullet's force is non-zero and it is not yet in the met set.
		p.Command("wait 0.02");
		Assert.Equal(7, p.shoot.monster_health);
		// The bool operator is false once DestroyDue has marked the object, so the bullet was
		// destroyed by the end of that frame.
		Assert.False((bool)bullet);
		GameObject explosion = With<ParticleEmitter>().Single();
		Assert.Equal(1, explosion.GetComponent<ParticleEmitter>().particleCount);
		Assert.Equal(p.target.transform.position, explosion.transform.position);
		// 0.9 s is 45 frames and 0.2 s adds 10. The explosion outlives the first wait and not the
		// second, so its destroy delay lies between about 0.9 and 1.1 s.
		p.Command("wait 0.9");
		Assert.True((bool)explosion);
		p.Command("wait 0.2");
		Assert.False((bool)explosion);
	}

	[Fact]
	public void Job03_AKillPaysOnceAndAFreshMonsterAppears()
	{
		Player p = Start();
		// Each click frame's physics step lands the bullet fired in the frame before. After eight
		// clicks seven have hit, and the wait frame lands the eighth, taking health from 8 to 0.
		for (int i = 0; i < 8; i++)
			p.Command("click 400 500");
		// Kept so the old monster can still be checked after a new one replaces it.
		Transform monster = p.shoot.newanimal;
		string s = Run(p, "wait 0.02");
		Assert.Contains("Kill: 1", s);
		Assert.Contains("$: 2.00", s);
		Assert.Equal(2, p.shoot.lifetimeearning);
		Assert.Equal(Quaternion.Euler(0, -90, -90), monster.rotation);

		// A ninth hit on the dead monster leaves health at 0 and pays nothing more, so money stays
		// 2.
		Run(p, "click 400 500", "wait 0.02");
		Assert.Equal(0, p.shoot.monster_health);
		Assert.Equal(2, p.shoot.money);

		// 1.1 s is 55 frames. By then the old monster is destroyed and a new one stands at full
		// health.
		s = Run(p, "wait 1.1");
		Assert.Contains("Health: 8.00", s);
		Assert.Contains("Kill: 1", s);
		Assert.False((bool)monster);
		Assert.True((bool)p.shoot.newanimal);

		// lifetime in nonillion units while money is not
		p = Start("lifetimeearning=2", "lifetimeearning_nonillion=1");
		for (int i = 0; i < 8; i++)
			p.Command("click 400 500");
		Run(p, "wait 0.02");
		Assert.Equal(2, p.shoot.money);
		// The $2 reward is negligible beside one nonillion unit, so lifetime stays near 2 while
		// money reads exactly 2.
		Near(2, p.shoot.lifetimeearning);
	}

	[Fact]
	public void Job04_UpAndDownMoveTheAimWithinZeroTo300()
	{
		Player p = Start();
		// The assertions treat x 40 as the aim controls: y 460 raises gunheight and y 510 lowers
		// it.
		Run(p, "click 40 460");
		Assert.Equal(300, p.shoot.gunheight);
		Run(p, "click 40 510", "click 400 500");
		// One step down from 300 gives 280, so a step is 20, and the bullet's upward force equals
		// gunheight.
		Assert.Equal(280, With<rocket>().Single().GetComponent<Rigidbody>().force.y);
		// Fifteen steps of 20 from 280 would reach -20, so ending at 0 shows the floor clamp.
		for (int i = 0; i < 15; i++)
			p.Command("click 40 510");
		Assert.Equal(0, p.shoot.gunheight);
		Run(p, "click 40 460");
		Assert.Equal(20, p.shoot.gunheight);
	}

	[Fact]
	public void Job05_NextLevelAfterAKillAndBack()
	{
		// The saved kills let the button at 510 290 move up four levels in this test. Level 2 is
		// expected to have 8 times level 1's health (8 to 64) and worth (2 to 16).
		Player p = Start("monster_kill1=1", "monster_kill2=1", "monster_kill3=1", "monster_kill4=1");
		string s = Run(p, "click 510 290");
		Assert.Contains("level 2", s);
		Assert.Contains("Brown Dog", s);
		Assert.Contains("Health: 64.00", s);
		Assert.Contains("Worth: $16.00", s);
		Near(5 * 1.15 * 1.15, p.shoot.monster_distance);
		Near(0.95 * 0.95, p.source.transform.localScale.x);
		Near(3 * 0.95 * 0.95, p.source.transform.localScale.y);
		Assert.Equal(new Vector3(2, 1, 1), p.target.transform.localScale);

		// At level 5 the > button at 500 280, 50 by 40, is no longer drawn with only these kills
		// saved.
		s = Run(p, "click 510 290", "click 510 290", "click 510 290", "wait 0.02");
		Assert.Contains("Brown Cow", s);
		Assert.DoesNotContain("Button 500 280 50 40 >", s);
		Assert.Equal(new Vector3(0.03f, 0.03f, 0.03f), p.shoot.newanimal.localScale);

		// 310 290 steps back one level, to the pig, and the > button returns.
		s = Run(p, "click 310 290");
		Assert.Contains("Pink Pig", s);
		Assert.Contains("Button 500 280 50 40 >", s);
	}

	[Fact]
	public void Job06_DamageRangeAndAutoSpitBuys()
	{
		// With $5 none of the 10, 15 and 40 buys goes through; money stays 5 and the slime level
		// stays 1.
		Player p = Start("money=5");
		Run(p, "click 310 90", "click 310 160", "click 560 90");
		Assert.Equal(5, p.shoot.money);
		Assert.Equal(0, p.shoot.upgrade_damage_level + p.shoot.upgrade_range_level);
		Assert.Equal(1, p.shoot.upgrade_slime_level);

		p = Start("money=1000");
		// $1000 pays 10 + 15 + 40 = 65, leaving 935. The labels then show each item one level up.
		string s = Run(p, "click 310 90", "click 310 160", "click 560 90", "wait 0.02");
		Assert.Equal(935, p.shoot.money);
		foreach (string text in new[] { "Damage: 1.15", "Cost: $12.00", "Range: 5.17 meter", "Cost: $120.00", "AutoSpit: 0.30 slime per sec", "Cost: $160.00" })
			Assert.Contains(text, s);
		// scalerange follows range times 0.9 after a range buy.
		Near(p.shoot.range * 0.9, p.shoot.scalerange);
	}

	[Fact]
	public void Job07_AutoSpitShootsUntilStopped()
	{
		// Slime level 2 with no clicks: 7 s (350 frames) of auto fire takes health from 8 to 6.
		Player p = Start("upgrade_slime_level=2");
		Run(p, "wait 7");
		Assert.Equal(6, p.shoot.monster_health);
		// After 600 160 shows START SHOOTING, the next 7 s take only one more point, to 5.
		string s = Run(p, "click 600 160", "wait 7");
		Assert.Contains("START SHOOTING", s);
		Assert.Equal(5, p.shoot.monster_health);
		Run(p, "click 600 160");
		Assert.Equal(0, p.shoot.stopshooting);
	}

	[Fact]
	public void Job08_BusinessesBuyAndPayEverySecond()
	{
		Player p = Start("money=5000");
		// 100 110 opens the business screen (200). 380 190 and 580 190 buy one unit each at 100
		// and 700, leaving 5000 - 800 = 4200, and the next costs read 100 x 1.07 and 700 x 1.07.
		string s = Run(p, "click 100 110", "click 380 190", "click 580 190", "wait 0.02");
		Assert.Equal(200, p.shoot.showgui);
		Assert.Equal(4200, p.shoot.money);
		foreach (string text in new[] { "Own: 1", "Bring $1.00 cps", "Cost: $107.00", "Bring $7.00 cps", "Cost: $749.00" })
			Assert.Contains(text, s);

		// 300 100 picks 10X. Ten units of line one cost 107 times the sum of 1.07^k for k = 0 to
		// 9, about 13.816, and quantity goes from 1 to 11.
		s = Run(p, "click 300 100", "click 380 190");
		Assert.Contains("10X", s);
		Assert.Equal(11, p.shoot.business_quantity1);
		Near(4200 - 107 * 13.816, p.shoot.money);
		float money = p.shoot.money;
		// 55 frames hold one income tick, paying 11 x 1 + 1 x 7 = 18.
		s = Run(p, "wait 1.1");
		Assert.Contains(" 18.00 cps", s);
		Near(money + 18, p.shoot.money);
		Assert.Equal(18, p.shoot.lifetimeearning);

		// focus off and on leaves 1x, so BUY sells one unit at one unit's price
		p = Start("money=150");
		Run(p, "click 100 110", "click 300 100", "focus off", "focus on", "click 380 190");
		Assert.Equal(1, p.shoot.business_quantity1);
		// One unit at 100 out of 150 leaves 50.
		Assert.Equal(50, p.shoot.money);
	}

	[Fact]
	public void Job09_UpgradesLeaveTheListAndTripleTheirLine()
	{
		Player p = Start("money=10000", "business_quantity1=1", "business_quantity2=1");
		// 100 160 opens the upgrades and 340 190 buys the first for 1000, tripling line one's
		// profit from 1 to 3. The list then starts at the 5000 upgrade.
		Run(p, "click 100 160", "click 340 190");
		Assert.Equal(9000, p.shoot.money);
		Assert.Equal(3, p.shoot.business_profit1);
		string s = Run(p, "wait 0.02");
		Assert.Contains("Cost: $5,000.00", s);
		Assert.DoesNotContain("Cost: $1,000.00", s);

		Run(p, "click 340 190");
		Assert.Equal(4000, p.shoot.money);
		// The 5000 upgrade triples line two from 7 to 21. upgrade holds 1 for each bought entry.
		Assert.Equal(21, p.shoot.business_profit2);
		Assert.Equal(new[] { 1, 1, 0 }, p.shoot.upgrade.Take(3));
	}

	[Fact]
	public void Job10_AchievementsMultiplyTickAndExplain()
	{
		Player p = Start("business_quantity1=50");
		// With no click yet, 50 units already give 450, that is 9 per unit.
		Assert.Equal(450, p.shoot.business_profit1);
		string s = Run(p, "click 100 210", "wait 0.02");
		Assert.Equal(400, p.shoot.showgui);
		// Two achievement images are drawn, at x 80 and 180, and none at 280.
		Assert.Contains("Label 80 170 80 50 [image]", s);
		Assert.Contains("Label 180 170 80 50 [image]", s);
		Assert.DoesNotContain("Label 280 170 80 50 [image]", s);

		s = Run(p, "click 100 190", "wait 0.02");
		Assert.Contains("25 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3", s);
		Run(p, "click 710 50");
		Assert.Equal(100, p.shoot.showgui);
	}

	[Fact]
	public void Job11_ResetBanksSoulThatRaisesWorthAndProfit()
	{
		Player p = Start("lifetimeearning=1E+17", "business_quantity1=1");
		// Lifetime 1e17 with one income tick shows a soul gain of 1500 on the reset screen.
		string s = Run(p, "wait 1.1", "click 100 260");
		Assert.Contains("SOUL GAIN AFTER RESET: 1,500.00", s);
		// The first 310 190 opens the confirm screen (510); the second carries out the reset
		// (500).
		Run(p, "click 310 190");
		Assert.Equal(510, p.shoot.showgui);
		Run(p, "click 310 190");
		Assert.Equal(500, p.shoot.showgui);
		Assert.Equal(1500, p.shoot.soulgain);
		Assert.Equal(0, p.shoot.business_quantity1);
		// The assertions fit a soul bonus of 1 + soul / 100. With 1500 soul that is 16, so worth 2
		// becomes 32 and line one's unit profit 1 becomes 16.
		Assert.Contains("Worth: $32.00", Run(p, "wait 0.02"));
		p.shoot.money = 100;
		Run(p, "click 100 110", "click 380 190");
		Assert.Equal(16, p.shoot.business_profit1);

		// a line that was in nonillion units before the reset is back in plain units
		p = Start();
		p.shoot.business_profit1 = 2;
		p.shoot.business_profit_nonillion1 = 1;
		Run(p, "click 100 260", "click 310 190", "click 310 190");
		p.shoot.money = 100;
		Assert.Contains("Bring $1.00 cps", Run(p, "click 100 110", "click 380 190", "wait 0.02"));
		Assert.Equal(0, p.shoot.cps_nonillion);
	}

	[Fact]
	public void Job12_TimeWarpSpendsAGemForAnHourOfIncome()
	{
		Player p = Start("gems=2", "business_quantity1=10");
		// Ten units pay 10 per second. 600 210 opens the warp screen (700), and 310 150 spends one
		// gem for 3600 x 10 = 36000.
		Run(p, "wait 1.1", "click 600 210");
		Assert.Equal(700, p.shoot.showgui);
		float money = p.shoot.money, lifetime = p.shoot.lifetimeearning;
		Run(p, "click 310 150");
		Assert.Equal(1, p.shoot.gems);
		Assert.Equal(money + 36000, p.shoot.money);
		Assert.Equal(lifetime + 36000, p.shoot.lifetimeearning);
		// Every Set rewrites the file, so the spent gem is already on disk.
		Assert.Contains("gems=1", File.ReadAllLines("playerprefs.txt"));
		Run(p, "click 310 150", "click 310 150");
		Assert.Equal(0, p.shoot.gems);
		Assert.Equal(money + 72000, p.shoot.money);

		// 310 190 prints "load level 1", which Output catches, and the saved gem count is still 0.
		string printed = Output(() => Run(p, "click 310 190"));
		Assert.Contains("load level 1", printed);
		Assert.Contains("gems=0", File.ReadAllLines("playerprefs.txt"));

		p = Start("gems=1", "lifetimeearning=2", "lifetimeearning_nonillion=1", "business_quantity1=10");
		Run(p, "wait 1.1", "click 600 210", "click 310 150");
		Near(2, p.shoot.lifetimeearning);
	}

	[Fact]
	public void Job13_MuteButtonTogglesTheMusic()
	{
		Player p = Start();
		// 20 20 flips the music's mute flag on each click.
		Run(p, "click 20 20");
		Assert.True(p.shoot.music.mute);
		Run(p, "click 20 20");
		Assert.False(p.shoot.music.mute);
	}

	[Fact]
	public void Job14_QuitSavesAndTheNextStartResumes()
	{
		Player p = Start();
		for (int i = 0; i < 8; i++)
			p.Command("click 400 500");
		p.Command("wait 0.02");
		// Set after the kill and before quit, so reading 3 after the restart shows that quit saved
		// it.
		p.shoot.monster_kill[30] = 3;
		Assert.False(p.Command("quit"));
		p = new Player();
		string s = p.Show();
		Assert.Contains("$: 2.00", s);
		Assert.Contains("Kill: 1", s);
		Assert.Equal(3, p.shoot.monster_kill[30]);

		// focus off then on brings back the saved money, dropping the 999 set in between.
		p.Command("focus off");
		p.shoot.money = 999;
		p.Command("focus on");
		Assert.Equal(2, p.shoot.money);

		p = Start("money=200");
		// After a range buy, focus on puts the level back to 0 and scalerange back to 4.5 x 0.9.
		Run(p, "click 310 160", "focus on");
		Assert.Equal(0, p.shoot.upgrade_range_level);
		Near(4.5 * 0.9, p.shoot.scalerange);

		// the first monster and the range come after the save is loaded
		p = Start("soulgain=1000", "upgrade_range_level=2");
		// The first frame already uses the loaded save: soul 1000 gives 2 x 11 = 22, and range
		// level 2 gives 4.5 x 1.15^2 x 0.9.
		Assert.Contains("Worth: $22.00", p.Show());
		Near(4.5 * 1.15 * 1.15 * 0.9, p.shoot.scalerange);
	}

	[Fact]
	public void Job15_KongregateSignsInAndStatsReachThePageOnlyThen()
	{
		Player p = Start();
		Assert.Equal("", Output(() => p.shoot.SubmitData("kills", 5)));
		// The argument is passed whole to OnKongregateAPILoaded. With the first sign-in the API
		// counts as loaded yet submits print nothing; after the second they print as ExternalCall
		// lines.
		p.Command("kongregate 7|Guest|t");
		Assert.True(p.shoot.KONGREGATE_LOADED);
		Assert.Equal("", Output(() => p.shoot.SubmitData("kills", 5)));
		p.Command("kongregate 42|zombie|token");
		Assert.Equal(42, p.shoot.USER_ID);
		Assert.Equal("zombie", p.shoot.USER_NAME);
		Assert.Equal("token", p.shoot.GAME_AUTH_TOKEN);
		Assert.Equal("kongregate.stats.submit(kills, 5)", Output(() => p.shoot.SubmitData("kills", 5)).Trim());
	}

	[Fact]
	public void Job16_MoneyPastTenToTheThirtyMovesToNonillionUnits()
	{
		// 1.5e30 passes 10^30, so the first tick holds it as 1.5 with the nonillion marker 1. The
		// $10 damage buy then barely moves it.
		Player p = Start("money=1.5E+30", "lifetimeearning=1.5E+30");
		string s = Run(p, "wait 1.1");
		Assert.Equal(1, p.shoot.money_nonillion);
		Assert.Equal(1, p.shoot.lifetimeearning_nonillion);
		Assert.Contains("$: 1.50 Nonillion", s);
		Run(p, "click 310 90");
		Assert.Equal(1, p.shoot.upgrade_damage_level);
		Near(1.5, p.shoot.money);

		p = Start("soulgain=1E+6");
		p.shoot.monster_level = 30;
		p.shoot.initmonster(30);
		p.shoot.damage = 2e27f;
		Run(p, "click 400 500", "wait 0.02");
		// Worth 0.25 x 8^30 x 10001, about 3.1e30, is paid into money in plain units, since no
		// tick has run yet.
		Assert.Equal(1, p.shoot.monster_worth_nonillion);
		Near(0.25 * Math.Pow(8, 30) * 10001, p.shoot.money);
		// One level back divides worth by 8, to about 3.87e29, shown as 386.89 Octtillion.
		Assert.Contains("Worth: $386.89 Octtillion", Run(p, "click 310 290"));
	}

	[Fact]
	public void NumberNamesOnBothScales()
	{
		shoot s = Start().shoot;
		// The second argument picks the scale. On 0 the names start at Million for 10^6; on 1 the
		// value is already in nonillion units, so 3 is 3 Nonillion.
		Assert.Equal("0.00", s.get_number_name(0, 0));
		Assert.Equal("999,999.00", s.get_number_name(999999, 0));
		string[] low = { "Million", "Billion", "Trillion", "Quadrillion", "Quintillion", "Sextillion", "Septillion", "Octtillion", "Nonillion" };
		for (int k = 0; k < low.Length; k++)
			Assert.Equal("3.00 " + low[k], s.get_number_name(3 * Mathf.Pow(10, 6 + 3 * k), 0));
		string[] high = { "Nonillion", "Decillion", "Undecillion", "Duodecillion", "Tredecillion", "Quattuordecillion", "Quindecillion",
			"Sexdecillion", "Septdecillion", "Octodecillion", "Novemdecillion" };
		for (int k = 0; k < high.Length; k++)
			Assert.Equal("3.00 " + high[k], s.get_number_name(3 * Mathf.Pow(10, 3 * k), 1));
	}

	[Fact]
	public void BusinessCostsGrowBy107AndMultipliersDoNotCompound()
	{
		Player p = Start("business_quantity2=5");
		// With five units owned, the next costs 700 x 1.07^5. 10X and 100X price the next 10 or
		// 100 units as a sum in which each unit costs 1.07 times the one before.
		double unit = 700 * Math.Pow(1.07, 5);
		Near(unit, p.shoot.business_cost2);
		double ten = Enumerable.Range(0, 10).Sum(k => unit * Math.Pow(1.07, k));
		double hundred = Enumerable.Range(0, 100).Sum(k => unit * Math.Pow(1.07, k));
		Run(p, "click 100 110", "click 300 100");
		Near(ten, p.shoot.business_cost2);
		Run(p, "click 300 140");
		Near(hundred, p.shoot.business_cost2);
		Run(p, "click 300 100");
		// Switching back to 10X or 1X gives the same price as before, not a compounded one.
		Near(ten, p.shoot.business_cost2);
		Run(p, "click 300 60");
		Near(unit, p.shoot.business_cost2);

		// 1000 units give 100 x 1.07^1000, about 2.4e31, which is kept as about 24 with the
		// nonillion marker.
		p.shoot.init_business_cost(1, 1000);
		Assert.Equal(1, p.shoot.business_cost_nonillion1);
		Near(100 * Math.Pow(1.07, 1000) / 1e30, p.shoot.business_cost1);
	}

	[Fact]
	public void ProfitFromUpgradesAchievementsAndSoul()
	{
		Player p = Start("business_quantity1=100", "business_quantity2=25", "business_quantity3=25", "business_quantity4=25",
			"business_quantity5=25", "upgrade0=1", "upgrade5=1", "upgrade11=1", "soulgain=50");
		shoot s = p.shoot;
		Assert.Equal(27, s.achievement_business_multi1);
		Assert.Equal(2, s.achievement_business_multiall);
		Near(1 * 100 * (3 * 2 * 3) * 27 * 2 * 1.5, s.business_profit1);
		Near(7 * 25 * (2 * 3) * 3 * 2 * 1.5, s.business_profit2);

		s.business_quantity3 = 24;
		s.init_business_profit();
		// Dropping line three to 24 units loses both the all-lines x2 and line three's own bonus
		// once profits are recomputed.
		Assert.Equal(1, s.achievement_business_multiall);
		Assert.Equal(1, s.achievement_business_multi3);
	}

	[Fact]
	public void IncomeTickConvertsBetweenScales()
	{
		Player p = Start("money=2", "money_nonillion=1", "business_quantity1=10");
		// Ten per second is negligible beside money held as 2 nonillion units, while lifetime in
		// plain units gets the full 10.
		Run(p, "wait 1.1");
		Near(2, p.shoot.money);
		Assert.Equal(10, p.shoot.lifetimeearning);

		p = Start("business_quantity1=10");
		p.shoot.business_profit2 = 2;
		p.shoot.business_profit_nonillion2 = 1;
		// A line counted in nonillion units moves cps and money into nonillion units. The next
		// tick leaves money near 4, with line one still at 10.
		Run(p, "wait 1.1");
		Assert.Equal(1, p.shoot.cps_nonillion);
		Assert.Equal(1, p.shoot.money_nonillion);
		Near(2, p.shoot.money);
		Run(p, "wait 1.1");
		Assert.Equal(10, p.shoot.business_profit1);
		Near(4, p.shoot.money);

		// a buy that leaves less than one nonillion unit moves money back to plain units
		p = Start("money=1.2", "money_nonillion=1");
		// 1.2 - 0.5 = 0.7 nonillion units is below one, so money is rewritten as 0.7e30 in plain
		// units.
		p.shoot.business_cost1 = 0.5f;
		p.shoot.business_cost_nonillion1 = 1;
		Run(p, "click 100 110", "click 380 190");
		Assert.Equal(1, p.shoot.business_quantity1);
		Assert.Equal(0, p.shoot.money_nonillion);
		Near(0.7e30, p.shoot.money);
	}

	[Fact]
	public void SoulFormulaResetAndHardReset()
	{
		// Lifetime 4e15 gives 200 soul to collect on top of 100 held. Holding 500 gives 0, and
		// soulgain is expected to read 300.
		Player p = Start("lifetimeearning=4E+15", "soulgain=100");
		Run(p, "wait 1.1");
		Near(200, p.shoot.soul);
		p = Start("lifetimeearning=4E+15", "soulgain=500");
		Run(p, "wait 1.1");
		Assert.Equal(0, p.shoot.soul);
		Near(300, p.shoot.soulgain);

		p = Start("lifetimeearning=4E+15", "money=900", "upgrade_damage_level=5", "upgrade_slime_level=4", "business_quantity3=7",
			"upgrade2=1", "monster_kill30=2");
		Run(p, "wait 1.1");
		float money = p.shoot.money;
		// 380 190 on the confirm screen backs out: the screen is 500 again and money is unchanged.
		Run(p, "click 100 260", "click 310 190", "click 380 190");
		Assert.Equal(500, p.shoot.showgui);
		Assert.Equal(money, p.shoot.money);
		Run(p, "click 310 190", "click 310 190");
		shoot s = p.shoot;
		Near(300, s.soulgain);
		Assert.Equal(4E+15f, s.lifetimeearning);
		Assert.Equal(0, s.money + s.business_quantity3 + s.upgrade[2] + s.monster_kill[30] + s.upgrade_damage_level);
		Assert.Equal(0, s.slime);
		Assert.Equal(1, s.upgrade_slime_level);

		// 580 190 then 380 190 changes nothing, while 580 190 then 310 190 zeroes soul, lifetime
		// and kills.
		Run(p, "click 580 190", "click 380 190");
		Assert.Equal(500, s.showgui);
		Near(300, s.soulgain);
		s.monster_kill[30] = 2;
		Run(p, "click 580 190", "click 310 190");
		Assert.Equal(0, s.soulgain + s.lifetimeearning + s.monster_kill[30]);
	}

	[Fact]
	public void SaveKeepsEveryValueAndLoadPaysOfflineIncomeUpToItsCap()
	{
		Player p = Start();
		shoot s = p.shoot;
		s.gems = 3; s.money = 1.25f; s.money_nonillion = 1; s.lifetimeearning = 7.5f; s.lifetimeearning_nonillion = 1;
		s.soulgain = 12; s.upgrade_damage_level = 4; s.upgrade_range_level = 3; s.upgrade_slime_level = 2;
		s.business_quantity1 = 1; s.business_quantity2 = 2; s.business_quantity3 = 3; s.business_quantity4 = 4; s.business_quantity5 = 5;
		s.upgrade[25] = 1; s.monster_kill[0] = 6; s.monster_kill[30] = 9;
		// savegame writes through PlayerPrefs, so the next Player reads the same file back.
		s.savegame();
		shoot t = new Player().shoot;
		Assert.Equal(new object[] { 3, 1.25f, 1, 7.5f, 1, 12f, 4, 3, 2, 1, 2, 3, 4, 5, 1, 6, 9 },
			new object[] { t.gems, t.money, t.money_nonillion, t.lifetimeearning, t.lifetimeearning_nonillion, t.soulgain,
				t.upgrade_damage_level, t.upgrade_range_level, t.upgrade_slime_level, t.business_quantity1, t.business_quantity2,
				t.business_quantity3, t.business_quantity4, t.business_quantity5, t.upgrade[25], t.monster_kill[0], t.monster_kill[30] });

		// cps 5 over 100 s pays 500; the range leaves room for the seconds the test itself takes.
		p = Start("cps=5", Now(100));
		Assert.InRange(p.shoot.money, 500, 510);
		Assert.InRange(p.shoot.lifetimeearning, 500, 510);
		// curtime 1 makes the gap enormous, yet the payout is 5,000,000, which is 1,000,000 s at
		// cps 5.
		p = Start("cps=5", "curtime=1");
		Assert.Equal(5000000, p.shoot.money);
		p = Start("cps=5", "lifetimeearning=2", "lifetimeearning_nonillion=1", Now(100));
		// Offline income is negligible beside one nonillion unit, so lifetime stays near 2.
		Near(2, p.shoot.lifetimeearning);
	}
}
