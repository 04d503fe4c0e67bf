/*
 * Game states for Core: Started idles before play, Running scores points and handles taps,
 * GameOver records the best score and waits for a tap, and Paused blinks a label. Each Enter
 * pauses or runs the spawner's own machine and applies its configuration. Every Enter also
 * subscribes to player, water and touch events, and the matching Leave unsubscribes. That pairing
 * keeps handlers from firing twice after a pause.
 */
using System;
using System.Collections;
using UnityEngine;
using FSM;

namespace CoreStates
{
	public class Started : State<Core>
	{
		public Started(StateMachine<Core> m)
			: base(m)
		{
		}
		/// <summary>
		/// Stops spawning and swaps to a new background for the idle scene.
		/// </summary>
		public override void Enter()
		{
			Context.spawner.Machine.Switch<SpawnerStates.Paused>();
			Context.ConfigureEnvironment(Context.statesInit.started);
			Context.background.SwitchBackground();
			Context.gameArea.OnBegan += RunTheGame;
		}
		public override void Leave()
		{
			Context.gameArea.OnBegan -= RunTheGame;
		}
		private void RunTheGame(Touch t)
		{
			Context.Machine.SwitchToNew<Running>();
		}
	}

	public class Running : State<Core>
	{
		private bool inWater;
		private Vector3 playerVelocity;

		public Running(StateMachine<Core> m)
			: base(m)
		{
		}
		/// <summary>
		/// Holds the per-run reset: player position, scroller offsets and score. Values that must
		/// survive a pause are handled in Enter and Leave instead.
		/// </summary>
		public override void Create()
		{
			Context.background.SwitchBackground();
			Context.spawner.Machine.SwitchToNew<SpawnerStates.Running>();
			Context.player.transform.position = Context.statesInit.running.playerInitialPosition.position;
			Context.background.GetComponent<Scroller>().currentExtent = 0;
			foreach (Scroller cloud in Context.clouds)
				cloud.currentExtent = 0;
			Context.score = 0;
			// The player starts inside the water, so taps work before any water trigger event
			// arrives.
			inWater = true;
		}
		public override void Enter()
		{
			Context.spawner.Machine.Switch<SpawnerStates.Running>();
			Context.ConfigureEnvironment(Context.statesInit.running);
			// Restores the velocity saved in Leave, so resuming from a pause keeps the player's
			// motion. On the first entry it is zero.
			Context.player.rigidbody2D.velocity = playerVelocity;
			Context.gui.scoreLabel.enabled = true;
			Context.gui.scoreLabel.text = string.Empty + Context.score;
			// These handlers are removed in Leave. A second Enter without a Leave between would
			// make each event count twice.
			Context.player.OnScore += UpdateScore;
			Context.player.OnFatality += Fatality;
			Context.water.OnFluidHit += WaterHit;
			Context.water.OnFluidExit += WaterLeave;
			Context.gameArea.OnStationary += DescendPlayer;
			Context.gameArea.OnCancelled += DescendPlayer;
			Context.gameArea.OnBegan += DescendPlayer;
		}
		public override void Leave()
		{
			// Saved before leaving so the next Enter can put it back.
			playerVelocity = Context.player.rigidbody2D.velocity;
			Context.gui.scoreLabel.enabled = false;
			Context.player.OnScore -= UpdateScore;
			Context.player.OnFatality -= Fatality;
			Context.water.OnFluidHit -= WaterHit;
			Context.water.OnFluidExit -= WaterLeave;
			Context.gameArea.OnStationary -= DescendPlayer;
			Context.gameArea.OnCancelled -= DescendPlayer;
			Context.gameArea.OnBegan -= DescendPlayer;
		}
		private void UpdateScore(GameObject o)
		{
			// Pre-increment updates the score before it is shown, e.g. score 4 becomes 5 and the
			// label reads "5".
			Context.gui.scoreLabel.text = string.Empty + ++Context.score;
		}
		private void Fatality(GameObject o)
		{
			Machine.Switch<GameOver>();
		}
		private void WaterHit(GameObject o)
		{
			// The water reports every collider, so only the player's own contacts change inWater.
			if (o != Context.player.gameObject)
				return;
			inWater = true;
		}
		private void WaterLeave(GameObject o)
		{
			if (o != Context.player.gameObject)
				return;
			inWater = false;
		}
		private void DescendPlayer(Touch t)
		{
			// Taps outside the water are ignored, so the player can only be pushed down while
			// submerged.
			if (!inWater)
				return;
			// Replaces any current velocity instead of adding to it, e.g. descendSpeed 3 gives a
			// velocity of (0, -3).
			Context.player.rigidbody2D.velocity = Vector3.down * Context.statesInit.running.descendSpeed;
		}
	}

	public class GameOver : State<Core>
	{
		public GameOver(StateMachine<Core> m)
			: base(m)
		{
		}
		public override void Enter()
		{
			Context.spawner.Machine.Switch<SpawnerStates.Paused>();
			Context.ConfigureEnvironment(Context.statesInit.gameOver);
			Context.gui.gameOverScoreLabel.enabled = true;
			Context.gui.gameOverLabel.enabled = true;
			// Defaults to 0 when no score has been saved yet.
			int topScore = PlayerPrefs.GetInt(C.Prefs.SCORE, 0);
			// Only a strictly higher score is saved. With a best of 10, a score of 12 saves 12 and
			// uses newTopScoreFormat, while a score of 10 or 8 uses gameOverScoreFormat with the
			// best of 10.
			if (Context.score > topScore)
			{
				PlayerPrefs.SetInt(C.Prefs.SCORE, Context.score);
				Context.gui.gameOverScoreLabel.text = String.Format(Context.statesInit.gameOver.newTopScoreFormat, Context.score);
			}
			else
				Context.gui.gameOverScoreLabel.text = String.Format(Context.statesInit.gameOver.gameOverScoreFormat, Context.score, topScore);
			Context.gui.gameOverLabel.text = Context.statesInit.gameOver.gameOverText;
			// A tap on the game area starts a fresh run.
			Context.gameArea.OnBegan += RestartGame;
		}
		public override void Leave()
		{
			Context.gameArea.OnBegan -= RestartGame;
			Context.gui.gameOverLabel.enabled = false;
			Context.gui.gameOverScoreLabel.enabled = false;
		}
		private void RestartGame(Touch t)
		{
			Context.Machine.SwitchToNew<Running>();
		}
	}

	public class Paused : State<Core>
	{
		/// <summary>
		/// Kept so Leave can stop this same coroutine instance.
		/// </summary>
		IEnumerator blinkingPause;
		public Paused(StateMachine<Core> m)
			: base(m)
		{
		}
		public override void Enter()
		{
			Context.spawner.Machine.Switch<SpawnerStates.Paused>();
			Context.ConfigureEnvironment(Context.statesInit.paused);
			Context.gui.scoreLabel.enabled = true;
			// The score label stays visible during a pause.
			blinkingPause = BlinkingPause();
			Context.StartCoroutine(blinkingPause);
		}
		public override void Leave()
		{
			Context.StopCoroutine(blinkingPause);
			// Hidden explicitly because the blink may have stopped with the label shown.
			Context.gui.pausedLabel.SetActive(false);
		}
		/// <summary>
		/// Toggles the label each blinkDelay seconds until Leave stops it.
		/// </summary>
		IEnumerator BlinkingPause()
		{
			while (true)
			{
				Context.gui.pausedLabel.SetActive(!Context.gui.pausedLabel.activeSelf);
				yield return new WaitForSeconds(Context.statesInit.paused.blinkDelay);
			}
		}
	}
}
