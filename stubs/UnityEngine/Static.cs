// Stand-in for the Unity engine, not Unity itself: the static services that the game's scripts
// call. PlayerPrefs are kept in memory; Resources reads the game's Resources folder beside the build.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// False as in a built player; the host sets it to run as in the editor
		public static bool isEditor { get; set; }

		// Takes effect at the next frame
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// Set only: the scripts seed it and never read it back
		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		// From min to max - 1
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Resources
	{
		static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		// By path without extension
		public static Object Load(string path)
		{
			string file = Directory.GetFiles(Path.Combine(root, Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*").FirstOrDefault();
			return file == null ? null : Read(file);
		}

		// In file-name order
		public static T[] LoadAll<T>(string path) where T : Object
		{
			return Directory.GetFiles(Path.Combine(root, path)).OrderBy(f => f, StringComparer.Ordinal).Select(Read).OfType<T>().ToArray();
		}

		static Object Read(string file)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file))
			{
			case ".png":
				return new Sprite { name = name };
			case ".mat":
				return new Material { name = name };
			case ".prefab":
				return ReadPreFab(file, name);
			default:
				return null;
			}
		}

		// A prefab in plain text, one object a line: its path from the root, "tag=" its tag if it
		// has one, then its components by class name. It is an asset, not part of the scene.
		static GameObject ReadPreFab(string file, string name)
		{
			GameObject root = new GameObject(name);
			foreach (string line in File.ReadAllLines(file).Where(l => l.Trim() != ""))
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				Transform at = root.transform;
				foreach (string part in words[0].Split('/').Skip(1))
				{
					Transform child = at.FindChild(part) ?? new GameObject(part).transform;
					child.parent = at;
					at = child;
				}
				foreach (string word in words.Skip(1))
				{
					if (word.StartsWith("tag="))
					{
						at.gameObject.tag = word.Substring(4);
					}
					else
					{
						at.gameObject.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(word) ?? a.GetType("UnityEngine." + word)).First(t => t != null));
					}
				}
			}
			foreach (Transform t in root.GetComponentsInChildren<Transform>())
			{
				Host.objects.Remove(t.gameObject);
			}
			return root;
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
	}

	public interface ILocalUser
	{
		void Authenticate(System.Action<bool> callback);
	}
}
