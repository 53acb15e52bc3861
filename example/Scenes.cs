using UnityEngine;

/// <summary>
/// The builders of the scenes, in build order. The scenes are not written: each builder makes only
/// the scene's script object, what the player touches (the draggable pieces with their Drag, the
/// tk2dButtons with their ActionUp and target) and what carries data (the iTweenPaths with their
/// nodes). Every other name the scripts look up is blank art (see GameObject.Find).
/// </summary>
public static class Scenes
{
	static readonly string[] Flavours = { "Mango", "Lemon", "Carrot" };

	public static void Register()
	{
		Engine.RegisterScene("MainMenu", () => Host.script = null);
		Engine.RegisterScene("Scene1", Scene1);
		Engine.RegisterScene("Scene2", Scene2);
		Engine.RegisterScene("Scene3", Scene3);
		Engine.RegisterScene("Scene4", Scene4);
		Engine.RegisterScene("Scene5", Scene5);
		Engine.RegisterScene("Scene6", Scene6);
		Engine.RegisterScene("Scene7", Scene7);
		Engine.RegisterScene("Scene8", Scene8);
	}

	/// <summary>Flavour choice, and a cloud drifting in the background.</summary>
	static void Scene1()
	{
		Script<SceneOne>();
		Place("Cloud_1", -6f, 3f).AddComponent<MovingObject>().pointB = new Vector3(6f, 3f, 0f);
	}

	/// <summary>Harvest: three patches of ten pieces, and the horse's path.</summary>
	static void Scene2()
	{
		Script<SceneTwo>();
		Pieces<Drag>(Place("Mango_Tree", -4.64f, 2.44f).transform, "Mango_", 1, 10);
		Pieces<Drag>(Place("Lemon_Tree", -1.41f, 2.63f).transform, "Lemon_", 1, 10);
		Pieces<Drag>(Place("Caroot_Mud", -4.66f, -0.7f).transform, "Carrot_", 1, 10);
		Path("Hours_Path", new Vector3(-6f, -2.5f, 0f), new Vector3(-4f, -2.3f, 0f), new Vector3(-2.5f, -2.2f, 0f));
	}

	/// <summary>Sorting: five pieces of each flavour.</summary>
	static void Scene3()
	{
		Script<SceneThree>();
		foreach (string flavour in Flavours)
			Pieces<Drag1>(Place(flavour + "_Objects", 2.5f, -1.5f).transform, flavour + "_", 11, 15);
	}

	/// <summary>Cutting: each flavour's ten pieces wait off screen to slide in.</summary>
	static void Scene4()
	{
		Script<SceneFour>();
		foreach (string flavour in Flavours)
			Pieces<Drag2>(Place(flavour + "_Objects", 9f, -0.5f).transform, flavour + "_", 1, 10);
	}

	/// <summary>Crushing: thirty pieces, the basket's sprites and the juice paths.</summary>
	static void Scene5()
	{
		Script<SceneFive>();
		foreach (string flavour in Flavours)
			Pieces<Drag3>(null, flavour + "_", 1, 10);
		tk2dSprite basket = Place("Fruits_In_Basket", 3.5f, -1.5f).AddComponent<tk2dSprite>();
		basket.Collection.spriteNames.AddRange(new[] { "mangos", "lemon 1", "carrots" });
		JuicePaths();
	}

	static void Scene6()
	{
		Script<SceneSix>();
		JuicePaths();
	}

	/// <summary>Filling: the plunger, the juice paths and the filled jars' paths.</summary>
	static void Scene7()
	{
		Script<SceneSeven>();
		Button("Rod_Presser", "Jarr_1_Btn", true, 0f, -0.18f, null);
		JuicePaths();
		for (int k = 1; k <= 10; k++)
			Path("R_J_Path_" + k, new Vector3(6.5f, -1.5f, 0f), new Vector3(2.5f + 0.45f * k, -3.2f, 0f));
	}

	/// <summary>Loading: the van with its door, and six boxes whose buttons the script enables.</summary>
	static void Scene8()
	{
		Script<SceneEigth>();
		GameObject truck = Place("Truck", -10f, 0.7f);
		Button("Truck_Dor", "Truck_Dor_Open", true, -0.5286396f, 0.306836f, truck.transform);
		for (int k = 1; k <= 6; k++)
			Button("Box_" + k, "Box_" + k + "_Btn", false, -8f, -0.6888941f, null);
	}

	static void Script<T>() where T : MonoBehaviour
	{
		Host.script = new GameObject(typeof(T).Name);
		Host.script.AddComponent<T>();
	}

	/// <summary>x and y are local to the parent.</summary>
	static GameObject Place(string name, float x, float y, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0f);
		return g;
	}

	/// <summary>Pieces prefix+first … prefix+last in a row, each with its drag component.</summary>
	static void Pieces<T>(Transform parent, string prefix, int first, int last) where T : Component
	{
		for (int k = first; k <= last; k++)
		{
			float x = (k - first) * 0.25f - 1.1f;
			if (parent == null) Place(prefix + k, x - 3f, -1.8f).AddComponent<T>();
			else Place(prefix + k, x, 0f, parent).AddComponent<T>();
		}
	}

	static void Path(string name, params Vector3[] nodes)
	{
		iTweenPath path = new GameObject(name).AddComponent<iTweenPath>();
		path.pathName = name;
		path.nodes.AddRange(nodes);
	}

	/// <summary>The juice paths Mng_Path_n, L_Path_n and C_Path_n, from the crusher to the jars.</summary>
	static void JuicePaths()
	{
		foreach (string prefix in new[] { "Mng_Path_", "L_Path_", "C_Path_" })
			for (int k = 1; k <= 10; k++)
				Path(prefix + k, new Vector3(-0.8f, 1.2f, 0f), new Vector3(-4f + 0.7f * k, -2.5f, 0f));
	}

	static void Button(string name, string action, bool enabled, float x, float y, Transform parent)
	{
		tk2dButton button = Place(name, x, y, parent).AddComponent<tk2dButton>();
		button.ActionUp = action;
		button.targetObject = Host.script;
		button.enabled = enabled;
	}
}
