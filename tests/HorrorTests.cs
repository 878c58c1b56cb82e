/*
 * Tests the horror scenes' scripts: the walking player's speed, footsteps and pause; the 2D
 * trigger's screamer, sound, key and level load; the 3D zone; key and letter pickups; the hint
 * fade; the fire's flicker; and the fan's spin. Messages are sent the way the engine would, with
 * colliders made for each case, and Frames advances time. The scene and input start empty in each
 * test.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class HorrorTests : EngineTest
{
	[Fact]
	public void PlayerWalksWithAFootstepEvery1Point2Seconds()
	{
		var player = Walker();
		var steps = player.GetComponent<AudioSource>();
		Input.keysHeld.Add(KeyCode.D);
		// Four 0.25-s frames make 1 s of walking at 1.6 with no step yet; the fifth, at 1.25 s,
		// plays the first.
		Frames(player, 4, 0.25f);
		Assert.Equal((1.6f, 0), (player.GetComponent<Rigidbody2D>().velocity.x, steps.playCount));
		Frames(player, 1, 0.25f);
		Assert.Equal(1, steps.playCount);
		Frames(player, 4, 0.25f);
		Assert.Equal(1, steps.playCount);
		// The second step comes at 2.5 s, 1.25 s after the first.
		Frames(player, 1, 0.25f);
		Assert.Equal(2, steps.playCount);
		Input.keysHeld.Clear();
		// Releasing D stops walking, and no step plays in the 2.5 s that follow.
		Input.keysUp.Add(KeyCode.D);
		Frames(player, 10, 0.25f);
		Assert.Equal((false, 2), (player.isWalking, steps.playCount));
	}

	[Fact]
	public void LeftShiftRunsFromTheNextFrameAndEscapeOrQuitPauses()
	{
		var player = Walker();
		Input.keysHeld.UnionWith(new[] { KeyCode.A, KeyCode.LeftShift });
		Input.keysDown.Add(KeyCode.Escape);
		Frames(player);
		// Left Shift is already held but the speed is still the walk's 1.6; the first Escape shows
		// the pause panel.
		Assert.Equal((-1.6f, true), (player.GetComponent<Rigidbody2D>().velocity.x, player.pause.activeSelf));
		Input.keysDown.Add(KeyCode.Escape);
		Frames(player);
		// One frame later the run speed 2.4 applies, and the second Escape hides the panel again.
		Assert.Equal((-2.4f, false), (player.GetComponent<Rigidbody2D>().velocity.x, player.pause.activeSelf));
		player.Quit(true);
		Frames(player);
		Assert.True(player.pause.activeSelf);
	}

	/// <summary>
	/// The collider carries the given name but stays Untagged.
	/// </summary>
	static void Send(Component script, string message, string name) => script.gameObject.SendMessage(message, Add<Collider2D>(name));

	[Fact]
	public void ScreamerShowsForColdownThenHidesWithItsTrigger()
	{
		var trigger = Trigger();
		trigger.isEnter = trigger.isScreamer = true;
		trigger.coldown = 1;
		Send(trigger, "OnTriggerEnter2D", "Player");
		// Three 0.25-s frames are 0.75 s, still under coldown 1, so the screamer and trigger stay
		// shown.
		Frames(trigger, 3, 0.25f);
		Assert.Equal((true, true), (trigger.screamer.activeSelf, trigger.gameObject.activeSelf));
		Frames(trigger, 1, 0.25f);
		Assert.Equal((false, false), (trigger.screamer.activeSelf, trigger.gameObject.activeSelf));
		trigger.colorGizmo = new Color(1, 0, 0, 0.5f);
		trigger.transform.position = new Vector3(1, 2, 3);
		trigger.transform.localScale = new Vector3(2, 4, 1);
		// The trigger hid itself, and an inactive object gets no messages, so it is shown again
		// for the gizmo.
		trigger.gameObject.SetActive(true);
		trigger.gameObject.SendMessage("OnDrawGizmos");
		// The cube is drawn at the position with z set to 0, sized by the local scale.
		Assert.Equal(("Cube", trigger.colorGizmo, new Vector3(1, 2, 0), new Vector3(2, 4, 1)), (Gizmos.lastShape, Gizmos.color, Gizmos.lastCenter, Gizmos.lastSize));
	}

	[Fact]
	public void TriggerActsOnItsOwnSideForThePlayerOnlyAndLoadsOnEnter()
	{
		var trigger = Trigger();
		trigger.isExit = trigger.isAudio = trigger.isKey = trigger.isLoading = true;
		var sound = trigger.GetComponent<AudioSource>();
		Send(trigger, "OnTriggerEnter2D", "Player");
		Send(trigger, "OnTriggerExit2D", "Monster");
		// Only an exit counts while isExit is set, and only from an object tagged Player, so a
		// Monster's exit does nothing.
		Assert.Equal((0, false), (sound.playCount, trigger.screamer.activeSelf));
		Send(trigger, "OnTriggerExit2D", "Player");
		// The exit plays the sound and shows the screamer, but the level stays "Test": loading
		// comes only on enter.
		Assert.Equal((1, true, "Test"), (sound.playCount, trigger.screamer.activeSelf, Application.loadedLevelName));
		(trigger.isEnter, trigger.isExit, trigger.enabledAndDisabled) = (true, false, false);
		Send(trigger, "OnTriggerExit2D", "Player");
		Send(trigger, "OnTriggerEnter2D", "Player");
		// With isEnter set, the enter plays the sound again and loads "End".
		Assert.Equal((2, false, "End"), (sound.playCount, trigger.screamer.activeSelf, Application.loadedLevelName));
	}

	[Theory]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void TriggersShowObjectAAndSoundWhileThePlayerIsInside(bool gameObjectActive, bool actionA)
	{
		var zone = Zone(2);
		(zone.GameObjectActive, zone.ActionA, zone.SoundAction) = (gameObjectActive, actionA, true);
		zone.ColorSphere = new Color(0, 1, 0, 1);
		var sound = zone.GetComponent<AudioSource>();
		zone.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
		// The collider is named Player but Untagged, and nothing changes: only the tag counts.
		Assert.Equal((false, false), (zone.ObjectA.activeSelf, sound.enabled));
		var player = Add<Collider>("Hero", "Player");
		zone.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal((true, true), (zone.ObjectA.activeSelf, sound.enabled));
		zone.gameObject.SendMessage("OnTriggerExit", player);
		Assert.Equal((false, false), (zone.ObjectA.activeSelf, sound.enabled));
		zone.gameObject.SendMessage("OnDrawGizmos");
		// The gizmo sphere uses the collider's radius of 2.
		Assert.Equal(("Sphere", zone.ColorSphere, 2f), (Gizmos.lastShape, Gizmos.color, Gizmos.lastRadius));
	}

	[Fact]
	public void KeyOpensItsDoorAndALetterReadsUntilTab()
	{
		var key = Key();
		key.gameObject.SendMessage("OnMouseUp");
		// Clicking the key hides both its door and the key itself.
		Assert.Equal((false, false), (key.door.activeSelf, key.gameObject.activeSelf));
		var letter = Letter("Do not look back.");
		letter.gameObject.SendMessage("OnMouseUp");
		Frames(letter);
		Assert.Equal(("Do not look back.", true), (letter.letter.GetComponent<Text>().text, letter.letter.activeSelf));
		Input.keysDown.Add(KeyCode.Tab);
		Frames(letter);
		Assert.Equal((false, false), (letter.letter.activeSelf, letter.gameObject.activeSelf));
	}

	[Fact]
	public void AlphaTextFadesOutWhenThePlayerEnters()
	{
		var zone = HintZone();
		zone.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player"));
		Assert.Equal(1, zone.text.targetAlpha);
		zone.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Hero", "Player"));
		// Only the tagged collider starts the fade, to alpha 0 over 5 s.
		Assert.Equal((0f, 5f), (zone.text.targetAlpha, zone.text.fadeDuration));
	}

	[Fact]
	public void FireJumpsTheSpotAngleEvery0Point2To0Point6Seconds()
	{
		var fire = Campfire();
		var light = fire.GetComponent<Light>();
		var jumps = new List<int>();
		for (int frame = 0; frame < 100; frame++) {
			float angle = light.spotAngle;
			Frames(fire);
			// With 0.1-s frames, two frames apart means jumps come at least 0.2 s apart.
			Assert.InRange(light.spotAngle, 45, 71);
			if (light.spotAngle != angle)
				jumps.Add(frame);
		}
		Assert.True(jumps.Count >= 10);
		for (int i = 1; i < jumps.Count; i++)
			Assert.True(jumps[i] - jumps[i - 1] >= 2);
	}

	[Fact]
	public void WorkSpinsTheTarget4RadiansASecond()
	{
		var work = Fan();
		Frames(work, 2, 0.5f);
		var rotation = work.target.transform.rotation;
		Assert.Equal((0f, 0f), (rotation.x, rotation.z));
		// Two 0.5-s frames at 4 rad/s turn the target 4 rad about y, so the half angle 2 gives y =
		// sin 2 and w = cos 2.
		Assert.Equal(System.MathF.Sin(2), rotation.y, 5);
		Assert.Equal(System.MathF.Cos(2), rotation.w, 5);
	}
}
