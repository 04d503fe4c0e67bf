/*
 * Each test gives text commands to a fresh Scene, covering taps, touches, trigger enter, exit and
 * stay, and waits. It then checks the Core's state machine, the player's velocity, GUI text, saved
 * prefs and spawned objects. xUnit builds a new instance per test, so no state carries over.
 */
using CoreStates;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on, played through the example's scene.
/// </summary>
public class RuleTests
{
	readonly Scene scene = new Scene();
	readonly Core core;

	public RuleTests()
	{
		core = scene.core;
	}

	/// <summary>
	/// The 1.1 wait lets the spawner produce the one tube that later asserts expect.
	/// </summary>
	void StartAndWaitForTube()
	{
		scene.Run(JobTests.TapGameArea);
		scene.Run("wait 1.1");
	}

	[Fact]
	public void ScoreNotAboveBestKeepsBestAndShowsBoth()
	{
		// The stored best of 1 equals the single point scored, so it is kept rather than raised.
		PlayerPrefs.SetInt(C.Prefs.SCORE, 1);
		StartAndWaitForTube();
		scene.Run("enter player hole");
		scene.Run("enter player top");
		Assert.Equal("score 1, best 1", core.gui.gameOverScoreLabel.text);
		Assert.Equal(1, PlayerPrefs.GetInt(C.Prefs.SCORE, 0));
	}

	[Fact]
	public void OnlyPlayerContactsWithWaterDecideDives()
	{
		scene.Run(JobTests.TapGameArea);
		foreach (string phase in new[] { "Moved", "Ended" })
			scene.Run("touch 240 300 " + phase);
		Assert.Equal(0, core.player.rigidbody2D.velocity.y);
		// A wall leaving the water does not end the player's own water contact, so the stationary
		// touch still dives at -3.
		scene.Run("exit wall water");
		scene.Run("touch 240 300 Stationary");
		Assert.Equal(-3, core.player.rigidbody2D.velocity.y);
		core.player.rigidbody2D.velocity = new Vector2(0, 0);
		// With the player out of the water, the wall entering it does not enable a dive.
		scene.Run("exit player water");
		scene.Run("enter wall water");
		scene.Run("touch 240 300 Stationary");
		Assert.Equal(0, core.player.rigidbody2D.velocity.y);
		scene.Run("enter player water");
		scene.Run("touch 240 300 Stationary");
		Assert.Equal(-3, core.player.rigidbody2D.velocity.y);
	}

	[Fact]
	public void BuoyancyIsCappedAtBodyHeight()
	{
		scene.Run(JobTests.TapGameArea);
		// This depth puts the body fully under water, so the buoyancy uses its full height.
		core.player.transform.position = new Vector3(-1, -3);
		scene.Run("stay player water");
		// density 1 x height 0.5 x width 0.5 x gravity 10 x frame 0.02
		Assert.Equal(0.05f, core.player.rigidbody2D.velocity.y, 4);
	}

	[Fact]
	public void PauseButtonOutsideRunningKeepsStateAndImage()
	{
		scene.Run(JobTests.PressPause);
		Assert.True(core.Machine.IsCurrently<Started>());
		Assert.True(scene.pauseButton.textureOn.activeSelf);
		Assert.False(scene.pauseButton.textureOff.activeSelf);
	}

	[Fact]
	public void StartButtonOutsideStartedDoesNothing()
	{
		StartAndWaitForTube();
		scene.Run("enter player hole");
		// Pressing start while running keeps the state and the score of 1.
		scene.Run(JobTests.PressStart);
		Assert.True(core.Machine.IsCurrently<Running>());
		Assert.Equal(1, core.score);
		Assert.True(scene.startButton.gameObject.activeSelf);
	}

	[Fact]
	public void WithoutDestroyOnTouchTubeGoesWhenTaggedColliderLeaves()
	{
		scene.tubeBuilder.prototype.destroyOnTouch = false;
		StartAndWaitForTube();
		scene.Run("exit tube player");
		// The player leaving and the wall entering keep the tube; only the wall leaving removes
		// it.
		scene.Run("enter tube wall");
		Assert.Single(core.spawner.Spawned);
		scene.Run("exit tube wall");
		Assert.Empty(core.spawner.Spawned);
	}

	[Fact]
	public void TouchesOffTheirTargetsDoNothing()
	{
		scene.Run("touch 300 760 Began");
		Assert.True(scene.startButton.gameObject.activeSelf);
		GameObject blocker = new GameObject("blocker");
		blocker.transform.position = new Vector3(0, 0, -2);
		// This collider covers the tap point, so the tap does not start the game.
		blocker.AddComponent<Collider2D>().size = new Vector2(6, 10);
		scene.Run(JobTests.TapGameArea);
		Assert.True(core.Machine.IsCurrently<Started>());
	}
}
