/*
 * Central game component that holds the scene objects and drives play through a state machine of
 * the CoreStates states. Awake creates the machine before any Start runs, and Start enters
 * Started. Each state calls ConfigureEnvironment with its own block from statesInit to set the
 * player, background and cloud speeds. The states also share the score field and the gui labels.
 */
using System;
using UnityEngine;
using FSM;
using CoreStates;

public class Core : MonoBehaviour
{
	// Tweakable stuff
	public Player player;
	public Spawner spawner;
	public FluidPhysics water;
	public GestureDetector gameArea;
	public RandomBackground background;
	public Scroller[] clouds;
	public GuiEnv gui;
	public StatesInit statesInit;
	
	// FSM
	private StateMachine<Core> machine;
	// Gameplay
	public int score;
	
	/// <summary>
	/// Other components use this to check and change the game state, so it is only valid after
	/// Awake.
	/// </summary>
	public StateMachine<Core> Machine { get { return machine; } }
	
	void Awake()
	{
		machine = new StateMachine<Core>(this);
	}
	
	void Start()
	{
		// Every session begins in Started, which pauses the spawner and shows the idle scene.
		machine.Start<Started>();
	}

	/// <summary>
	/// Applies one state's settings in one place, so no state leaves another state's speeds or
	/// physics mode behind.
	/// </summary>
	public void ConfigureEnvironment(EnvConfiguration config)
	{
		player.gameObject.SetActive(config.playerEnabled);
		player.rigidbody2D.isKinematic = config.playerKinematic;
		player.GetComponent<Rotor>().speed = config.playerRotorSpeed;
		background.GetComponent<Scroller>().speed = config.backgroundSpeed;
		// cloudSpeeds is indexed by position in clouds, so it needs at least as many entries as
		// there are clouds or this loop throws.
		for (int i = 0; i < clouds.Length; ++i)
			clouds[i].speed = config.cloudSpeeds[i];
	}

	[Serializable]
	public class EnvConfiguration
	{
		public bool playerEnabled;
		public bool playerKinematic;
		public float playerRotorSpeed;
		public float backgroundSpeed;
		public float[] cloudSpeeds;
	}

	[Serializable]
	public class RunningConfiguration : EnvConfiguration
	{
		/// <summary>
		/// Speed of the downward push a tap gives while the player is in the water.
		/// </summary>
		public float descendSpeed;
		/// <summary>
		/// Where a fresh run places the player.
		/// </summary>
		public Transform playerInitialPosition;
	}
	
	[Serializable]
	public class GameOverConfiguration : EnvConfiguration
	{
		/// <summary>
		/// Format for a new best, with the run's score as argument 0.
		/// </summary>
		public string newTopScoreFormat;
		/// <summary>
		/// Format for an ordinary end, with the run's score as argument 0 and the stored best as
		/// argument 1.
		/// </summary>
		public string gameOverScoreFormat;
		public string gameOverText;
	}
	
	[Serializable]
	public class PausedConfiguration : EnvConfiguration
	{
		/// <summary>
		/// Seconds between each show or hide of the paused label.
		/// </summary>
		public float blinkDelay;
	}

	[Serializable]
	public class StatesInit
	{
		public EnvConfiguration started;
		public RunningConfiguration running;
		public GameOverConfiguration gameOver;
		public PausedConfiguration paused;
	}

	[Serializable]
	public struct GuiEnv
	{
		public GUIText scoreLabel;
		public GUIText gameOverScoreLabel;
		public GUIText gameOverLabel;
		public GameObject pausedLabel;
	}
}
