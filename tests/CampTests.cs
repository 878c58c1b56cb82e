/*
 * Tests the camp's battle loop: each test builds a fresh Camp scene, drives it with Frames and
 * Battle, and reads the numbers back out of the HUD texts. Hud returns current and cap for Food,
 * Water, Medicine and Peoples, then experience and its goal. Level parses the number after
 * "Current Level: ". The second test repeats battles until level 2, checking each win or loss
 * against the resource, experience and cap rules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Scenes;

public class CampTests : EngineTest
{
	readonly GameLogic camp;

	public CampTests() => camp = Camp(new Color(0.1f, 0.2f, 0.3f, 1));

	/// <summary>Food, Water, Medicine and Peoples as current and cap, then experience and its goal, as the HUD shows them.</summary>
	int[] Hud() => camp.texts.Append(camp.Experince).SelectMany(t => Regex.Matches(t.text, @"-?\d+")).Select(m => int.Parse(m.Value)).ToArray();

	/// <summary>
	/// Breaks if the label's prefix changes, since it cuts exactly that many characters.
	/// </summary>
	int Level() => int.Parse(camp.Level.text.Substring("Current Level: ".Length));

	[Fact]
	public void BattleEndsInOneWinOrLossAfterTheWait()
	{
		Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 1), camp.GetComponent<Camera>().backgroundColor);
		Frames(camp, 2);
		// The start, as pairs: Food, Water and Medicine 0 of 2, Peoples 1 of 2, experience 0 of
		// 200.
		Assert.Equal(new[] { 0, 2, 0, 2, 0, 2, 1, 2, 0, 200 }, Hud());
		Assert.Equal(("Current Level: 0", "Waiting: 10sec"), (camp.Level.text, camp.TimeWaiting.text));
		camp.Battle();
		Frames(camp, 3, 4);
		Assert.Equal(("Waiting: 2sec", null), (camp.TimeWaiting.text, camp.Result.text));
		Frames(camp, 1, 4);
		Assert.Contains(camp.Result.text, new[] { "Result: You Won", "Result: You Lost" });
	}

	[Fact]
	public void BattlesKeepTheRulesThroughTwoLevelUps()
	{
		// Indexed like texts: a win in Medicine gives 35 experience, a loss there takes 10.
		int[] gains = { 20, 20, 35, 45 }, losses = { 5, 5, 10, 15 };
		var outcomes = new HashSet<string>();
		Frames(camp, 2);
		for (int battles = 0; Level() < 2; battles++) {
			// Stops a run that never levels up instead of letting it loop forever.
			Assert.True(battles < 1000);
			// One unit is 2 to the power of the level: 1 at level 0, 2 at level 1.
			int level = Level(), unit = 1 << level;
			int[] before = Hud();
			camp.Result.text = null;
			camp.Battle();
			// A 20-second frame is longer than any wait seen here, which is 10 + level seconds.
			while (camp.Result.text == null)
				Frames(camp, 1, 20);
			// The next frame's HUD shows the result before clamping.
			Frames(camp);
			int[] raw = Hud();
			// Only even indexes are current values; the odd ones are caps.
			int[] changed = Enumerable.Range(0, 4).Where(i => raw[2 * i] != before[2 * i]).ToArray();
			outcomes.Add(camp.Result.text);
			if (camp.Result.text == "Result: You Won") {
				int i = changed.Single();
				Assert.Equal((before[2 * i] + unit, gains[i]), (raw[2 * i], raw[8] - before[8]));
			}
			else {
				// Peoples held at 1 shows no change.
				int i = changed.SingleOrDefault(3);
				// At level 1 with Peoples at 2, the loss gives max(1, 2 - 2) = 1.
				int expected = i == 3 ? System.Math.Max(1, before[6] - unit) : before[2 * i] - unit;
				Assert.Equal((expected, -losses[i]), (raw[2 * i], raw[8] - before[8]));
			}
			Assert.Equal("Waiting: " + (10 + level) + "sec", camp.TimeWaiting.text);
			Frames(camp);
			int[] hud = Hud();
			for (int i = 0; i < 4; i++)
				Assert.InRange(hud[2 * i], i == 3 ? 1 : 0, hud[2 * i + 1]);
			Assert.InRange(hud[8], 0, hud[9] - 1);
			if (Level() > level) {
				// After reaching level 1 each cap is 2 << 1 = 4 and the goal 200 << 1 = 400; level
				// 2 gives 8 and 800.
				int caps = 2 << Level();
				Assert.Equal(new[] { caps, caps, caps, caps, 0, 200 << Level() }, new[] { hud[1], hud[3], hud[5], hud[7], hud[8], hud[9] });
			}
		}
		// The run must have seen both a win and a loss, or half the rules went unchecked.
		Assert.Equal(2, outcomes.Count);
	}
}
