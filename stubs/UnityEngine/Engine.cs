// Stand-in for the Unity engine: the host's side, which clears the scene and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Drops every object, as loading a new scene does.
		/// </summary>
		public static void Clear()
		{
			GameObject.scene.Clear();
		}

		/// <summary>
		/// Plays one frame: Awake, then Start of each new behaviour in play, the host's trigger
		/// contacts, Update, the coroutines that are due, and then destroyed objects leave.
		/// </summary>
		public static void Frame(float deltaTime, Action contacts = null)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = InPlay(b => !b.started)).Count > 0)
			{
				foreach (MonoBehaviour b in fresh)
					b.Call("Awake");
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					b.Call("Start");
				}
			}
			if (contacts != null)
				contacts();
			foreach (MonoBehaviour b in InPlay(b => b.started && b.enabled))
				b.Call("Update");
			foreach (MonoBehaviour b in InPlay(b => true))
				foreach (KeyValuePair<IEnumerator, float> c in new List<KeyValuePair<IEnumerator, float>>(b.coroutines))
					if (c.Value <= Time.time && b.coroutines.ContainsKey(c.Key))
						b.Resume(c.Key);
			GameObject.scene.RemoveAll(g => !g.live);
		}

		static List<MonoBehaviour> InPlay(Predicate<MonoBehaviour> which)
		{
			var found = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.scene.ToArray())
				if (g.inPlay)
					foreach (Component c in g.components)
						if (c is MonoBehaviour && which((MonoBehaviour)c))
							found.Add((MonoBehaviour)c);
			return found;
		}
	}
}
