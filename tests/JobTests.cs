using System;
using System.Collections.Generic;
using System.IO;
using CoreStates;
using FSM;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the game, played through the example's scene as its host plays it.
/// </summary>
public class JobTests
{
	public const string TapGameArea = "touch 240 300 Began", PressStart = "touch 240 760 Began",
		PressPause = "touch 40 760 Began", PressSound = "touch 440 760 Began";
	readonly Scene scene = new Scene();
	readonly Core core;

	public JobTests()
	{
		core = scene.core;
	}

	[Fact]
	public void SceneStartEntersStartedWithItsSettings()
	{
		Assert.True(core.Machine.IsCurrently<Started>());
		Assert.True(core.spawner.Machine.IsCurrently<SpawnerStates.Paused>());
		Assert.False(core.player.gameObject.activeSelf);
		Assert.True(core.player.rigidbody2D.isKinematic);
		Assert.Equal(0.02f, core.background.GetComponent<Scroller>().speed);
		Assert.Equal(0.02f, core.clouds[1].speed);
		Assert.Contains(core.background.material.mainTexture, core.background.textures);
	}

	[Fact]
	public void TapOnGameAreaStartsRun()
	{
		core.player.transform.position = new Vector3(2, 2);
		core.clouds[0].currentExtent = 0.5f;
		scene.Run(TapGameArea);
		Assert.True(core.Machine.IsCurrently<Running>());
		Assert.True(core.spawner.Machine.IsCurrently<SpawnerStates.Running>());
		Assert.True(core.gui.scoreLabel.enabled);
		Assert.Equal("0", core.gui.scoreLabel.text);
		Assert.Equal(-1, core.player.transform.position.y);
		Assert.True(core.clouds[0].currentExtent < 0.01f);
	}

	[Fact]
	public void StartButtonStartsRunAndHidesItself()
	{
		scene.Run(PressStart);
		Assert.True(core.Machine.IsCurrently<Running>());
		Assert.False(scene.startButton.gameObject.activeSelf);
	}

	[Fact]
	public void SpawnerBuildsMovingTubesAtItsPace()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 0.9");
		Assert.Empty(core.spawner.Spawned);
		scene.Run("wait 0.2");
		Destroyable tube = Assert.Single(core.spawner.Spawned);
		Tubes parts = tube.GetComponent<Tubes>();
		float gap = parts.hole.transform.position.y;
		Assert.InRange(gap, -1, 1);
		Assert.Equal(gap + 3, parts.topTube.transform.position.y, 3);
		Assert.Equal(gap - 3, parts.bottomTube.transform.position.y, 3);
		Assert.Equal(2, parts.hole.transform.localScale.y);
		Assert.All(new[] { tube.gameObject, parts.topTube, parts.bottomTube, parts.hole }, g => Assert.Equal(8, g.layer));
		float x = tube.transform.position.x;
		scene.Run("wait 0.5");
		Assert.Equal(x - 1, tube.transform.position.x, 3);
		scene.Run("wait 1.5");
		Assert.Equal(2, core.spawner.Spawned.Count);
		core.spawner.speed = 5;
		scene.Run("wait 0.02");
		Assert.All(core.spawner.Spawned, d => Assert.Equal(5, d.GetComponent<Mover>().speed));
	}

	[Fact]
	public void TubeTouchedByWallIsDestroyed()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 1.1");
		scene.Run("enter tube wall");
		Assert.Empty(core.spawner.Spawned);
		Assert.Null(GameObject.Find("tube"));
	}

	[Fact]
	public void TouchInWaterDivesPlayer()
	{
		scene.Run(TapGameArea);
		foreach (string phase in new[] { "Began", "Stationary", "Canceled" })
		{
			core.player.rigidbody2D.velocity = new Vector2(0, 0);
			scene.Run("touch 240 300 " + phase);
			Assert.Equal(-3, core.player.rigidbody2D.velocity.y);
		}
	}

	[Fact]
	public void WaterPushesBodyUpByDisplacedDepth()
	{
		scene.Run(TapGameArea);
		core.player.transform.position = new Vector3(-1, 0);
		scene.Run("stay player water");
		// density 1 x depth 0.25 x width 0.5 x gravity 10 x frame 0.02
		Assert.Equal(0.025f, core.player.rigidbody2D.velocity.y, 4);
	}

	[Fact]
	public void PassingGapScoresPoint()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 1.1");
		scene.Run("enter player hole");
		Assert.Equal(1, core.score);
		Assert.Equal("1", core.gui.scoreLabel.text);
	}

	[Fact]
	public void CrashEndsRunAndSavesHigherBest()
	{
		PlayerPrefs.SetInt(C.Prefs.SCORE, 0);
		scene.Run(TapGameArea);
		scene.Run("wait 1.1");
		scene.Run("enter player hole");
		scene.Run("enter player top");
		Assert.True(core.Machine.IsCurrently<GameOver>());
		Assert.Equal("game over", core.gui.gameOverLabel.text);
		Assert.True(core.gui.gameOverScoreLabel.enabled);
		Assert.Equal("new best 1", core.gui.gameOverScoreLabel.text);
		Assert.Equal(1, PlayerPrefs.GetInt(C.Prefs.SCORE, 0));
		scene.Run("wait 3");
		Destroyable tube = Assert.Single(core.spawner.Spawned);
		Assert.Equal(0, tube.GetComponent<Mover>().speed);
	}

	[Fact]
	public void TapAfterGameOverStartsFreshRun()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 1.1");
		scene.Run("enter player hole");
		scene.Run("enter player top");
		core.player.transform.position = new Vector3(1, 1);
		scene.Run(TapGameArea);
		Assert.True(core.Machine.IsCurrently<Running>());
		Assert.Equal("0", core.gui.scoreLabel.text);
		Assert.Empty(core.spawner.Spawned);
		Assert.Equal(-1, core.player.transform.position.x);
		Assert.False(core.gui.gameOverLabel.enabled);
	}

	[Fact]
	public void PauseStopsAndResumeKeepsMotionAndTimeToNextTube()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 1.5");
		scene.Run("touch 240 300 Stationary");
		scene.Run(PressPause);
		Assert.True(core.Machine.IsCurrently<Paused>());
		Assert.Equal(0, core.spawner.Spawned[0].GetComponent<Mover>().speed);
		Assert.True(core.player.rigidbody2D.isKinematic);
		Assert.True(core.gui.scoreLabel.enabled);
		Assert.True(core.gui.pausedLabel.activeSelf);
		scene.Run("wait 0.52");
		Assert.False(core.gui.pausedLabel.activeSelf);
		core.player.rigidbody2D.velocity = new Vector2(0, 0);
		scene.Run(PressPause);
		Assert.True(core.Machine.IsCurrently<Running>());
		Assert.Equal(-3, core.player.rigidbody2D.velocity.y);
		// The second tube was due 1.46 s after the pause.
		scene.Run("wait 1.38");
		Assert.Single(core.spawner.Spawned);
		scene.Run("wait 0.12");
		Assert.Equal(2, core.spawner.Spawned.Count);
	}

	[Fact]
	public void SoundButtonTurnsClipsOffAndOn()
	{
		scene.Run(TapGameArea);
		scene.Run("wait 1.1");
		scene.Run("enter player hole");
		Assert.Equal(1, scene.jump.timesPlayed);
		scene.Run(PressSound);
		Assert.True(scene.soundButton.textureOff.activeSelf);
		scene.Run("enter player hole");
		Assert.Equal(1, scene.jump.timesPlayed);
		scene.Run(PressSound);
		Assert.True(scene.soundButton.textureOn.activeSelf);
		scene.Run("enter player top");
		Assert.Equal(1, scene.crash.timesPlayed);
	}

	[Fact]
	public void FirstTouchReachesItsTargetInItsPhase()
	{
		var seen = new List<string>();
		core.gameArea.OnMoved += t => seen.Add("moved");
		core.gameArea.OnEnded += t => seen.Add("ended");
		scene.Run("touch 240 300 Moved");
		scene.Run("touch 240 300 Ended");
		Input.touches = new[] { new Touch { position = new Vector2(300, 760) }, new Touch { position = new Vector2(240, 300) } };
		Engine.Frame(Scene.frame);
		Input.touches = new Touch[0];
		Assert.Equal(new[] { "moved", "ended" }, seen);
		Assert.True(core.Machine.IsCurrently<Started>());
	}

	[Fact]
	public void BackgroundCloudsScrollAndPlayerSpins()
	{
		scene.Run(TapGameArea);
		Scroller background = core.background.GetComponent<Scroller>();
		background.currentExtent = 0.95f;
		core.clouds[1].currentExtent = 0;
		float angle = core.player.transform.rotation.eulerAngles.z;
		scene.Run("wait 1");
		Assert.Equal(0.05f, background.currentExtent, 3);
		Assert.Equal(0.05f, core.background.material.mainTextureOffset.x, 3);
		Assert.Equal(0.08f, core.clouds[1].currentExtent, 3);
		Assert.Equal(angle + 90, core.player.transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void SceneStartLoadsTopSmartBanner()
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		new Scene();
		Console.SetOut(console);
		Assert.Contains("banner ad: unit YOUR_BANNER_AD_UNIT_ID, size SmartBanner, position Top", output.ToString());
	}

	[Fact]
	public void PropertiesTellChangesAndVaryingValuesStep()
	{
		var changes = new List<string>();
		var count = new LInt { initial = 3 };
		count.OnChange += (oldV, newV) => changes.Add(oldV + ">" + newV);
		count.Start();
		count.Value = 5;
		Assert.Equal(new[] { "0>3", "3>5" }, changes);
		var step = new VaryingInt { incrementValue = 2 };
		step.increment();
		Assert.Equal(2, step.Value);
		var limited = new VaryingFloatIntLimited { incrementValue = -1.5f, lowerBound = -2, upperBound = 1 };
		limited.increment();
		Assert.Equal(-2, limited.integerValue());
		limited.increment();
		Assert.Equal(-2, limited.Value);
		limited.incrementValue = 5;
		limited.increment();
		Assert.Equal(1, limited.Value);
	}

	[Fact]
	public void StateMachineReusesOrRenewsStates()
	{
		var log = new List<string>();
		var machine = new StateMachine<List<string>>(log);
		Assert.False(machine.IsStarted);
		machine.Start<State<List<string>>>();
		machine.Switch<Counted>();
		State<List<string>> first = machine.CurrentState;
		machine.Switch<Counted>();
		machine.Switch<State<List<string>>>();
		machine.Switch<Counted>();
		Assert.Same(first, machine.CurrentState);
		machine.Switch<State<List<string>>>();
		machine.SwitchToNew<Counted>();
		Assert.NotSame(first, machine.CurrentState);
		Assert.True(machine.IsCurrently<Counted>());
		Assert.Equal(new[] { "create", "leave", "leave", "dispose", "create" }, log);
	}

	class Counted : State<List<string>>
	{
		public Counted(StateMachine<List<string>> m) : base(m) { }
		public override void Create() { Context.Add("create"); }
		public override void Leave() { Context.Add("leave"); }
		public override void Dispose() { Context.Add("dispose"); }
	}
}
