// Stand-in for the 2D Toolkit classes that the game's scripts call: tk2dSprite (with its sprite
// collection), tk2dSpriteAnimator and tk2dButton. Nothing is drawn: a sprite remembers which sprite
// it shows and its colour, an animator whether it plays.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public List<string> spriteNames = new List<string>();

	/// <summary>-1 where the collection has no sprite of that name.</summary>
	public int GetSpriteIdByName(string name)
	{
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : MonoBehaviour, IArt
{
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public Color color = new Color(1, 1, 1, 1);
	public int spriteId = -1;
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
		spriteId = Collection.GetSpriteIdByName(name);
	}

	public void SetSprite(int id)
	{
		spriteId = id;
		spriteName = id >= 0 && id < Collection.spriteNames.Count ? Collection.spriteNames[id] : null;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour, IArt
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
	}

	public void Stop()
	{
		Playing = false;
	}
}

/// <summary>A tap (press and release on it) while enabled sends ActionUp to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionUp;

	void OnMouseUp()
	{
		if (enabled && targetObject != null && !string.IsNullOrEmpty(ActionUp))
			targetObject.SendMessage(ActionUp);
	}
}
