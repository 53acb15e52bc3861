using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The console host: it does the engine's part (the frame loop in stubs/) and the player's part,
/// taking one command a line: send METHOD [INT], click OBJECT, drag OBJECT X Y, key escape,
/// wait SECONDS, show OBJECT.
/// </summary>
public static class Host
{
	/// <summary>How many frames a drag moves the pointer over.</summary>
	public const int DragFrames = 8;

	/// <summary>The object that carries the loaded scene's script; set by its builder.</summary>
	public static GameObject script;

	/// <summary>Builds the object that carries BgSoundScript, then loads Scene1.</summary>
	public static void Boot()
	{
		Scenes.Register();
		new GameObject("BgSound").AddComponent<BgSoundScript>();
		Application.LoadLevel("Scene1");
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "send":
					if (script == null) throw new ArgumentException("this scene has no script");
					script.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2], CultureInfo.InvariantCulture) : null);
					Engine.Frame();
					return;
				case "click":
					GameObject button = Touchable(words[1]);
					button.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
					button.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
					Engine.Frame();
					return;
				case "drag":
					Drag(Touchable(words[1]), Number(words[2]), Number(words[3]));
					return;
				case "key" when words.Length == 2 && words[1] == "escape":
					Input.keysHeld.Add(KeyCode.Escape);
					Engine.Frame();
					Input.keysHeld.Remove(KeyCode.Escape);
					return;
				case "wait":
					float seconds = Number(words[1]);
					for (float waited = 0; waited < seconds; waited += Engine.FrameTime)
						Engine.Frame();
					return;
				case "show":
					Engine.Output(Show(words[1]));
					return;
			}
			Engine.Output("error: unknown command: " + line);
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Engine.Output("error: " + line + ": " + e.Message);
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>The player can touch only an active object.</summary>
	static GameObject Touchable(string name)
	{
		GameObject found = Engine.Named(name);
		if (found == null || !found.activeInHierarchy) throw new ArgumentException("no active object named " + name);
		return found;
	}

	/// <summary>Presses on the object, moves the pointer to world point x, y, and releases.</summary>
	static void Drag(GameObject piece, float x, float y)
	{
		if (!piece.TryGetComponent(out BoxCollider _)) throw new ArgumentException(piece.name + " has no collider");
		Vector3 from = Camera.main.WorldToScreenPoint(piece.transform.position);
		Vector3 to = Camera.main.WorldToScreenPoint(new Vector3(x, y, piece.transform.position.z));
		Input.mousePosition = from;
		piece.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
		for (int i = 1; i <= DragFrames; i++)
		{
			Input.mousePosition = Vector3.Lerp(from, to, i / (float)DragFrames);
			piece.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
			Engine.Frame();
		}
		piece.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
	}

	static string Show(string name)
	{
		GameObject g = Engine.Named(name);
		if (g == null) return name + ": not in the scene";
		Transform parent = g.transform.parent;
		string text = name + ": " + (g.activeInHierarchy ? "active" : "inactive") + ", at " + g.transform.position
			+ ", parent " + (parent == null ? "none" : parent.name);
		if (g.TryGetComponent(out tk2dSprite sprite)) text += ", sprite " + (sprite.spriteName ?? "none");
		if (g.TryGetComponent(out ParticleSystem particles)) text += ", particles " + (particles.isPlaying ? "playing" : "stopped");
		if (g.TryGetComponent(out AudioSource sound)) text += ", sound " + (sound.isPlaying ? "playing" : "stopped");
		return text;
	}
}
