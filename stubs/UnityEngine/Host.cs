// The stand-in's own, not Unity's API: the Unity player's part. The host (the example) registers a
// builder for each scene; Step runs one frame. There is no real waiting: game time is the sum of
// the steps, scaled by Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		// Scene builders by name, matched regardless of case
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		internal static string pendingLevel;
		static float gameTime;

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public float resumeAt;
		}

		// Starts the player anew at a scene: every object goes, kept ones too
		public static void Start(string scene)
		{
			objects.ToList().ForEach(Object.Destroy);
			Time.timeScale = 1f;
			Application.LoadLevel(scene);
			Step(0);
		}

		// One frame: a pending scene loads and wakes, components start, then game time passes and
		// coroutines that are due resume
		public static void Step(float seconds)
		{
			if (pendingLevel != null)
			{
				string name = Scenes.Keys.First(k => string.Equals(k, pendingLevel, StringComparison.OrdinalIgnoreCase));
				pendingLevel = null;
				objects.Where(g => g.transform.parent == null && !g.kept).ToList().ForEach(Object.Destroy);
				Application.loadedLevelName = name;
				Scenes[name]();
				foreach (Component c in Components())
				{
					c.Call("Awake", ref c.awoken);
				}
			}
			foreach (Component c in Components())
			{
				c.Call("Start", ref c.started);
			}
			foreach (AudioSource a in Components().OfType<AudioSource>().Where(a => a.isPlaying))
			{
				a.time += seconds;
			}
			gameTime += seconds * Time.timeScale;
			foreach (Routine r in coroutines.Where(r => r.resumeAt <= gameTime).ToList())
			{
				Resume(r);
			}
		}

		static List<Component> Components()
		{
			return objects.SelectMany(g => g.components).ToList();
		}

		internal static void StartCoroutine(MonoBehaviour owner, string name)
		{
			Routine r = new Routine { owner = owner, name = name, steps = (IEnumerator)owner.Call(name) };
			coroutines.Add(r);
			Resume(r);
		}

		// Runs to the next yield; a coroutine ends with its object or when it is stopped
		static void Resume(Routine r)
		{
			if (!r.owner || !coroutines.Contains(r) || !r.steps.MoveNext())
			{
				coroutines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = gameTime + (wait == null ? 0 : wait.seconds);
		}
	}
}
