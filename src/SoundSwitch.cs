using UnityEngine;

/// <summary>
/// Sound toggle that plays clips on score and death by subscribing to the player's events.
/// </summary>
public class SoundSwitch : Switch
{
	public AudioSource jump;
	public AudioSource gameOver;
	public Player player;
	
	/// <summary>
	/// Calls On at once, so sound is on from the start.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		On();
	}
	
	/// <summary>
	/// Each call adds the handlers again, so two calls in a row without Off would play each clip
	/// twice.
	/// </summary>
	protected override bool On()
	{
		player.OnScore += ScoreSound;
		player.OnFatality += FailureSound;
		return base.On();
	}
	
	protected override bool Off()
	{
		player.OnScore -= ScoreSound;
		player.OnFatality -= FailureSound;
		return base.Off();
	}
	
	private void ScoreSound(GameObject go)
	{
		// The jump source plays on every point scored.
		jump.Play();
	}
	
	private void FailureSound(GameObject go)
	{
		gameOver.Play();
	}
}
