/*
 * Tests that drive a player built by Runner and an enemy built by Chaser. Collisions arrive
 * through SendMessage with Collision2D objects and keys through Input.keysHeld and Input.keysDown,
 * then Frames advances the scene before velocity, money text, panels and loaded level are checked.
 * xUnit makes a new class instance per test, so each test starts with its own player.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PlatformerTests : EngineTest
{
	readonly ManagerPlayer player;

	public PlatformerTests() => player = Runner();

	/// <summary>A collision with a new object whose name and tag are both given.</summary>
	void Hit(string tag) => player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>(tag, tag)));

	[Fact]
	public void CoinsAddTwentyAndGoAndFallingShowsTheDeadPanel()
	{
		Assert.False(player.GetComponent<Rigidbody2D>().isKinematic);
		Hit("Money");
		// At y -4.9 the dead panel stays hidden and at -5 it shows, while the coin has added 20
		// and its object is gone.
		player.transform.position = new Vector3(0, -4.9f, 0);
		Frames(player);
		Assert.Equal(("Money: 20$", null, false), (player.outputMoney.text, GameObject.Find("Money"), player.deadPanel.activeSelf));
		player.transform.position = new Vector3(0, -5, 0);
		Frames(player);
		Assert.True(player.deadPanel.activeSelf);
	}

	[Fact]
	public void BonusRaisesTheValueOfLaterCoins()
	{
		Hit("Bonus");
		Frames(player);
		Assert.Null(GameObject.Find("Bonus"));
		// The total shown after the bonus lies between 45 and 94; the next coin adds that same
		// amount, so 50 would become 100.
		int bonus = int.Parse(player.outputMoney.text.Substring("Money: ".Length).TrimEnd('$'));
		Assert.InRange(bonus, 20 + 25, 20 + 74);
		Hit("Money");
		Frames(player);
		Assert.Equal("Money: " + 2 * bonus + "$", player.outputMoney.text);
	}

	[Theory]
	[InlineData("Damage")]
	[InlineData("Finish")]
	public void DamageAndFinishStopTheRun(string tag)
	{
		Hit(tag);
		Input.keysHeld.Add(KeyCode.D);
		Frames(player);
		Assert.Equal((0f, tag == "Damage", tag == "Finish"), (player.GetComponent<Rigidbody2D>().velocity.x, player.deadPanel.activeSelf, player.winPanel.activeSelf));
	}

	[Fact]
	public void MovementWalksAndJumpsFromTheGroundOnly()
	{
		var body = player.GetComponent<Rigidbody2D>();
		Input.keysHeld.Add(KeyCode.D);
		Frames(player);
		// Releasing D keeps the last velocity. W then does nothing until a Ground-tagged collision
		// stays, which gives an upward 3, and after the exit it is ignored again.
		Input.keysHeld.Clear();
		Frames(player);
		Assert.Equal(new Vector2(3, 0), body.velocity);
		Input.keysHeld.Add(KeyCode.A);
		Input.keysDown.Add(KeyCode.W);
		Frames(player);
		Assert.Equal(new Vector2(-3, 0), body.velocity);
		var ground = new Collision2D(Add<Collider2D>("Floor", "Ground"));
		player.gameObject.SendMessage("OnCollisionStay2D", ground);
		Input.keysDown.Add(KeyCode.W);
		Frames(player);
		Assert.Equal(new Vector2(-3, 3), body.velocity);
		player.gameObject.SendMessage("OnCollisionExit2D", ground);
		Input.keysDown.Add(KeyCode.W);
		Frames(player);
		Assert.Equal(new Vector2(-3, 0), body.velocity);
	}

	[Theory]
	[InlineData(false, -1.8f)]
	[InlineData(true, 1.3f)]
	public void EnemyMovesAndCatchesOnlyThePlayer(bool isRight, float speed)
	{
		var enemy = Chaser(isRight);
		Frames(enemy);
		Assert.Equal(new Vector2(speed, 0), enemy.GetComponent<Rigidbody2D>().velocity);
		// A stranger tagged Player does not count as a catch; only a collider on the player's own
		// object turns on black and loads "GameWhite".
		enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>("Hero", "Player")));
		Assert.Equal((false, "Test"), (enemy.black.activeSelf, Application.loadedLevelName));
		enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(player.gameObject.AddComponent<Collider2D>()));
		Assert.Equal((true, "GameWhite"), (enemy.black.activeSelf, Application.loadedLevelName));
	}
}
