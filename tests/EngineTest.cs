using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a freshly loaded level: an empty scene and no input.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Application.LoadLevel("Test");
		Input.keysHeld.Clear();
		Input.keysDown.Clear();
		Input.keysUp.Clear();
		Input.mouseButtonsDown.Clear();
		Input.touches.Clear();
	}
}
