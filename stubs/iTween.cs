// Stand-in for the iTween and iTweenPath plug-ins: MoveTo (to x, y, z or along a path), ScaleTo,
// RotateTo and RotateBy, with time or speed, delay, isLocal, linear or easeOutElastic easing, the
// pingPong loop (which never completes) and oncomplete sent to oncompletetarget. A path is walked
// in straight lines from node to node.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutElastic }

	public enum LoopType { none, pingPong }

	internal static readonly List<iTween> tweens = new List<iTween>();

	readonly GameObject target;
	readonly string kind;
	readonly Hashtable args;
	readonly bool local;
	float delay;
	float duration;
	float elapsed;
	bool begun;
	Vector3 from;
	Vector3 to;
	Vector3[] path;
	float pathLength;

	iTween(GameObject target, string kind, Hashtable args)
	{
		this.target = target;
		this.kind = kind;
		this.args = args;
		local = args["isLocal"] is bool isLocal && isLocal;
		delay = Number("delay", 0f);
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, "scale", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Add(target, "rotate", args);
	}

	/// <summary>Its x, y and z count whole turns.</summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		args["by"] = true;
		Add(target, "rotate", args);
	}

	/// <summary>Ends every tween of the object, without their oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		tweens.RemoveAll(t => t.target == target);
	}

	/// <summary>A new tween of one kind ends the older one of that kind on the same object.</summary>
	static void Add(GameObject target, string kind, Hashtable args)
	{
		if (target == null) throw new NullReferenceException("iTween needs a target object");
		tweens.RemoveAll(t => t.target == target && t.kind == kind);
		tweens.Add(new iTween(target, kind, args));
	}

	internal static void StepAll(float dt)
	{
		foreach (iTween t in tweens.ToArray())
			if (tweens.Contains(t)) t.Step(dt);
	}

	float Number(string key, float otherwise)
	{
		return args[key] == null ? otherwise : Convert.ToSingle(args[key]);
	}

	Vector3 Axes(Vector3 start)
	{
		return new Vector3(Number("x", start.x), Number("y", start.y), Number("z", start.z));
	}

	Vector3 Value
	{
		get
		{
			Transform t = target.transform;
			if (kind == "scale") return t.localScale;
			if (kind == "rotate") return t.localEulerAngles;
			return local ? t.localPosition : t.position;
		}
		set
		{
			Transform t = target.transform;
			if (kind == "scale") t.localScale = value;
			else if (kind == "rotate") t.localEulerAngles = value;
			else if (local) t.localPosition = value;
			else t.position = value;
		}
	}

	/// <summary>Start values are read when the delay has run out.</summary>
	void Begin()
	{
		from = Value;
		float distance;
		if (args.ContainsKey("path"))
		{
			List<Vector3> points = new List<Vector3> { from };
			if (args["path"] is Vector3[] nodes) points.AddRange(nodes);
			path = points.ToArray();
			for (int i = 1; i < path.Length; i++)
				pathLength += (path[i] - path[i - 1]).magnitude;
			distance = pathLength;
		}
		else
		{
			if (kind == "scale" && args["scale"] is Vector3 scale) to = scale;
			else if (args["by"] != null) to = from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0)) * 360f;
			else to = Axes(from);
			distance = (to - from).magnitude;
		}
		if (args["time"] != null) duration = Number("time", 1f);
		else if (args["speed"] != null) duration = distance / Number("speed", 1f);
		else duration = 1f;
	}

	void Step(float dt)
	{
		if (target.destroyed)
		{
			tweens.Remove(this);
			return;
		}
		if (!target.activeInHierarchy) return;
		if (delay > 0)
		{
			delay -= dt;
			return;
		}
		if (!begun)
		{
			begun = true;
			Begin();
		}
		elapsed += dt;
		float t = duration <= 0 ? 1f : elapsed / duration;
		if (args["looptype"] is LoopType loop && loop == LoopType.pingPong)
		{
			t %= 2f;
			Apply(t > 1f ? 2f - t : t);
			return;
		}
		if (t < 1f)
		{
			Apply(t);
			return;
		}
		Apply(1f);
		tweens.Remove(this);
		if (args["oncomplete"] is string message)
		{
			GameObject receiver = args["oncompletetarget"] as GameObject ?? target;
			if (!receiver.destroyed) receiver.SendMessage(message, args["oncompleteparams"]);
		}
	}

	void Apply(float t)
	{
		float eased = t;
		if (args["easetype"] is EaseType ease && ease == EaseType.easeOutElastic && t > 0f && t < 1f)
			eased = (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		if (path == null)
		{
			Value = from + (to - from) * eased;
			return;
		}
		float left = pathLength * eased;
		for (int i = 1; i < path.Length; i++)
		{
			float piece = (path[i] - path[i - 1]).magnitude;
			if (left <= piece && piece > 0)
			{
				Value = Vector3.Lerp(path[i - 1], path[i], left / piece);
				return;
			}
			left -= piece;
		}
		Value = path[path.Length - 1];
	}
}

/// <summary>A named path of nodes that iTween's MoveTo can follow; the scene gives its nodes.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3>();

	/// <summary>The nodes of the loaded path of that name; null, with a log line, where there is none.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject g in Engine.objects)
			if (g.TryGetComponent(out iTweenPath p) && p.pathName == requestedName)
				return p.nodes.ToArray();
		Engine.Output("iTweenPath: no path named " + requestedName);
		return null;
	}
}
