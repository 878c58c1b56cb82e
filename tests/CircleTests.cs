/*
 * Tests the circle games: clicks and touches on circles through the raycast, spawning of circle
 * pairs around a Spawn point, and the Space key's block grid. Every test starts from an empty
 * scene with no input.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class CircleTests : EngineTest
{
	[Fact]
	public void ClickDestroysCircleTouchAndDontTouchShowsTheDeadPanel()
	{
		var manager = Circles();
		Input.mouseButtonsDown.Add(0);
		// The raycast here counts a hit within half an object's scale, so (1.2, 0.9) still lands
		// on the circle at (1, 1).
		Input.mousePosition = new Vector3(1.2f, 0.9f, 0);
		Frames(manager);
		Assert.Equal((0, false), (Count("CircleTouch(Clone)"), manager.deadPanel.activeSelf));
		Input.mouseButtonsDown.Add(0);
		Input.mousePosition = new Vector3(3, 1, 0);
		Frames(manager);
		Assert.Equal((1, true), (Count("CircleDontTouch(Clone)"), manager.deadPanel.activeSelf));
	}

	[Fact]
	public void OnlyABeginningTouchCastsAndNothingHitDoesNothing()
	{
		var manager = Circles();
		Input.mousePosition = new Vector3(1, 1, 0);
		// A Moved touch casts nothing, so the circle stays until the Began touch below.
		Input.touches.Add(new Touch { phase = TouchPhase.Moved });
		Frames(manager);
		Assert.Equal(1, Count("CircleTouch(Clone)"));
		Input.touches[0] = new Touch { phase = TouchPhase.Began };
		Frames(manager);
		Assert.Equal(0, Count("CircleTouch(Clone)"));
		Input.touches.Clear();
		Input.mouseButtonsDown.Add(0);
		// (2, 1) is 1 away from both circles, beyond the 0.5 reach, so nothing is hit.
		Input.mousePosition = new Vector3(2, 1, 0);
		Frames(manager);
		Assert.Equal((1, false), (Count("CircleDontTouch(Clone)"), manager.deadPanel.activeSelf));
	}

	[Fact]
	public void SpawningPlacesPairsOfCirclesNearSpawn()
	{
		Spawner(new Vector3(2, 3, 0), 3, 4);
		var clones = Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("(Clone)")).ToArray();
		Assert.Equal((3, 3), (Count("CircleTouch(Clone)"), Count("CircleDontTouch(Clone)")));
		// With Spawn at (2, 3) and radius 4, every clone lies within x 2 to 6 and y 3 to 4.5.
		Assert.All(clones, t => Assert.True(t.position.x >= 2 && t.position.x <= 6 && t.position.y >= 3 && t.position.y <= 4.5f));
	}

	[Fact]
	public void SpacePlacesAGridOfGrayBlocksEachPress()
	{
		var grid = Grid(3, 2);
		Frames(grid);
		Input.keysDown.Add(KeyCode.Space);
		Frames(grid);
		var positions = Object.FindObjectsOfType<Transform>().Where(t => t.name == "BlockGray(Clone)").Select(t => (t.position.x, t.position.y));
		// Blocks are laid column by column, x from 0 to width - 1 and y from 0 to height - 1, one
		// unit apart.
		Assert.Equal(new[] { (0f, 0f), (0f, 1f), (1f, 0f), (1f, 1f), (2f, 0f), (2f, 1f) }, positions);
		Input.keysDown.Add(KeyCode.Space);
		Frames(grid);
		// The second press adds another six blocks rather than replacing the first six.
		Assert.Equal(12, Count("BlockGray(Clone)"));
	}
}
