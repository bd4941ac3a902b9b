// Stand-in for the Unity engine's Application, Resources and Debug. Scenes are built
// by the host (Engine.LoadScene); assets are what the host registered (Engine.AddResource).
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		internal static int level;

		public static int loadedLevel { get { return level; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) { Engine.RequestLevel (index); }

		public static void OpenURL (string url) { Engine.Write ("OpenURL " + url); }
	}

	public static class Resources
	{
		/// <summary>A sprite that nothing registered is a blank placeholder named after the path.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			Object found = Engine.resources.FirstOrDefault (r => r.Key == path && systemTypeInstance.IsInstanceOfType (r.Value)).Value;
			if (found == null && systemTypeInstance == typeof (Sprite))
				found = new Sprite { name = path };
			return found;
		}

		public static Object Load (string path) { return Load (path, typeof (Object)); }

		public static T Load<T> (string path) where T : Object { return (T)Load (path, typeof (T)); }

		/// <summary>Everything registered in the folder.</summary>
		public static Object[] LoadAll (string path)
		{
			return Engine.resources.Where (r => r.Key.StartsWith (path + "/")).Select (r => r.Value).ToArray ();
		}
	}

	public static class Debug
	{
		/// <summary>Prints and logs.</summary>
		public static void Log (object message)
		{
			string line = message == null ? "Null" : message.ToString ();
			Console.WriteLine (line);
			Engine.Write (line);
		}

		public static void LogError (object message) { Engine.Write ("Error: " + message); }
	}
}

/// <summary>Some scripts import these namespaces and use nothing from them.</summary>
namespace UnityEngine.SceneManagement
{
	class Nothing { }
}

namespace UnityEngine.UI
{
	class Nothing { }
}
