// Stand-in for the rest of UnityEngine that the game's scripts call: the art components
// (Renderer, AudioSource, ParticleSystem), BoxCollider, RequireComponent, Camera, Input, Cursor,
// Time, Application and Debug. Nothing is drawn or heard: the art components remember whether
// they play, and Camera maps screen pixels to world units.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class BoxCollider : Component
	{
	}

	public class Renderer : Component, IArt
	{
		public int sortingOrder { get; set; }
	}

	public class AudioSource : Behaviour, IArt
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component, IArt
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>An orthographic camera at (0, 0, -10) over a 1280 x 720 screen, 100 pixels a unit.</summary>
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f;
		const float Width = 1280f;
		const float Height = 720f;

		/// <summary>The scene's camera; a scene that has none gets one.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.TryGetComponent(out Camera c)) return c;
				GameObject made = new GameObject("Main Camera");
				made.transform.position = new Vector3(0, 0, -10);
				return made.AddComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - Width / 2) / PixelsPerUnit + eye.x, (position.y - Height / 2) / PixelsPerUnit + eye.y, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * PixelsPerUnit + Width / 2, (position.y - eye.y) * PixelsPerUnit + Height / 2, position.z - eye.z);
		}
	}

	public enum KeyCode { Escape }

	/// <summary>The start sets the pointer and the held keys; the frame loop keeps those of the frame before.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysHeldBefore = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; set; }

		/// <summary>True only in the frame that the key goes down.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return keysHeld.Contains(key) && !keysHeldBefore.Contains(key);
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		/// <summary>No browser is opened: the address is written to the log.</summary>
		public static void OpenURL(string url)
		{
			Engine.Output("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Output(message?.ToString());
		}
	}

	/// <summary>Named by GameManager.cs (an alias) and called by none of the scripts.</summary>
	public static class Random
	{
	}
}

// The namespaces below are named by the scripts' using lines and nothing in them is called; each
// holds one empty type so that the lines compile.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
	}
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest
	{
	}
}

namespace UnityEngine.UI
{
	public class Image
	{
	}
}
