// Stand-in for the Unity engine: a sound that counts its plays so the host can show them.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public int timesPlayed;

		public void Play()
		{
			timesPlayed++;
		}
	}
}
