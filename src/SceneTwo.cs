/*
 * Runs a scene in which a walking sprite named Hours follows a path while an animated title text
 * bounces in. The shared GameManager singleton drives it both ways: i_isFlavor_Select chooses
 * which of three groups (mango tree, lemon tree, carrot mud) stays interactive. When the walk
 * ends, Hours_Stop sets that group's _0 flag and starts a pointing hand. Update then waits until
 * every one of that group's ten numbered flags is true, reveals Next_Btn and clears the flags.
 * Next_Btn_Fun plays a click and loads Scene3 after a delay.
 */
using UnityEngine;
using System.Collections;

public class SceneTwo : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// A sorting order of 20 draws these two particle renderers above sprites with a lower
		// order in the same sorting layer.
		GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;

		// The Text slides to (0.36, 1.70) over 0.5 s after a 0.2 s delay.
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.36f,"y",1.70f,"time",0.5f, "easetype",iTween.EaseType.linear,"delay",0.2f));
		
		// The ping-pong loop has no end, so the text keeps squashing between its scale and (0.9,
		// 1.1, 1) for as long as the scene stays loaded.
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("scale",new Vector3(0.9f,1.1f,1.0f),"speed",1.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong,"delay",0.6f));

		// After the 4 s path, iTween sends the message Hours_Stop by name to this gameObject, so
		// renaming that method silently breaks the rest of the sequence.
		iTween.MoveTo(GameObject.Find("Hours"), iTween.Hash("path", iTweenPath.GetPath ("Hours_Path"),"time",4f, "easetype",iTween.EaseType.linear,"oncomplete","Hours_Stop","oncompletetarget",this.gameObject));
		// Same 4 s duration as the path move, so the scale finishes exactly when Hours arrives.
		iTween.ScaleTo(GameObject.Find("Hours"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",4f, "easetype",iTween.EaseType.linear));
		// The animation and walking sound run only until Hours_Stop stops them at the end of the
		// path.
		GameObject.Find("Hours").GetComponent<tk2dSpriteAnimator>().Play();		
		GameObject.Find("Horse-walking").GetComponent<AudioSource>().Play();

		// Flavor 1 keeps the mango group; 2 and 3 below do the same for lemon and carrot mud. The
		// kept parent and its children get an opaque white tint, which draws them in their own
		// colours. The children of the other two groups lose their Drag component. Any value other
		// than 1 to 3 changes nothing here.
		if(GameManager.Instance.i_isFlavor_Select == 1)
		{
			GameObject.Find("Mango_Tree").GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
				for(int k = 0 ; k < GameObject.Find("Mango_Tree").transform.childCount;k++)
			    {
					GameObject.Find("Mango_Tree").transform.GetChild(k).GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
			    }
			for(int k = 0 ; k < GameObject.Find("Lemon_Tree").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Lemon_Tree").transform.GetChild(k).GetComponent<Drag>());
			}
			for(int k = 0 ; k < GameObject.Find("Caroot_Mud").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Caroot_Mud").transform.GetChild(k).GetComponent<Drag>());
			}
		
		}
		if(GameManager.Instance.i_isFlavor_Select == 2)
		{
			GameObject.Find("Lemon_Tree").GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
			for(int k = 0 ; k < GameObject.Find("Lemon_Tree").transform.childCount;k++)
			{
				GameObject.Find("Lemon_Tree").transform.GetChild(k).GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
			}
			for(int k = 0 ; k < GameObject.Find("Mango_Tree").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Mango_Tree").transform.GetChild(k).GetComponent<Drag>());
			}
			for(int k = 0 ; k < GameObject.Find("Caroot_Mud").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Caroot_Mud").transform.GetChild(k).GetComponent<Drag>());
			}
		}
		if(GameManager.Instance.i_isFlavor_Select == 3)
		{
			GameObject.Find("Caroot_Mud").GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
			for(int k = 0 ; k < GameObject.Find("Caroot_Mud").transform.childCount;k++)
			{
				GameObject.Find("Caroot_Mud").transform.GetChild(k).GetComponent<tk2dSprite>().color =new Color(1.0f,1.0f,1.0f,1.0f); 
			}
			for(int k = 0 ; k < GameObject.Find("Mango_Tree").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Mango_Tree").transform.GetChild(k).GetComponent<Drag>());
			}
			for(int k = 0 ; k < GameObject.Find("Lemon_Tree").transform.childCount;k++)
			{
				Destroy (GameObject.Find("Lemon_Tree").transform.GetChild(k).GetComponent<Drag>());
			}
		}

	}

	/// <summary>
	/// Called only through the iTween oncomplete message, once the Hours path has finished.
	/// </summary>
	void Hours_Stop()
	{
		GameObject.Find("Hours").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("Horse-walking").GetComponent<AudioSource>().Stop();
		// Raising the text to y 7 moves it up out of its resting place at y 1.70.
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.36f,"y",7.0f,"time",0.5f, "easetype",iTween.EaseType.linear));
		if(GameManager.Instance.i_isFlavor_Select == 1)
		{
			// Each flavor starts the hand at its own group, but all three ping-pong toward the
			// same point, (-0.5, 0.273).
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-4.64f,2.44f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-0.5f,"y",0.273f,"time",0.5f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			// The _0 flag is set only after the walk, so the selected group's flag cannot turn on
			// during the first 4 s.
			GameManager.Instance.b_isMango_0 = true;
		}
		if(GameManager.Instance.i_isFlavor_Select == 2)
		{
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-1.41f,2.63f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-0.5f,"y",0.273f,"time",0.5f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			GameManager.Instance.b_isLemon_0 = true;
		}
		if(GameManager.Instance.i_isFlavor_Select == 3)
		{
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-4.66f,-0.7f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-0.5f,"y",0.273f,"time",0.5f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			GameManager.Instance.b_isCarrot_0 = true;
		}
	}
	/// <summary>
	/// Moves Sack to the same point the hand indicator points at, after a 0.2 s delay.
	/// </summary>
	void Sack_Fun()
	{
		iTween.MoveTo(GameObject.Find("Sack"), iTween.Hash("x",-0.5f,"y",0.273f,"time",0.5f, "easetype",iTween.EaseType.linear,"delay",0.2f));
	}
	// Update is called once per frame
	void Update () {
		// Pressing Escape goes back to the previous build index, once a press, however long the key
		// is held down.
		if(Input.GetKeyDown (KeyCode.Escape)) 
		{
				// The target is the previous index in build settings order, so this scene must
				// directly follow the one it returns to.
				Application.LoadLevel(Application.loadedLevel - 1);
		}
	
		// && binds tighter than ||, so this is true when all ten flags of any one group are set,
		// e.g. Lemon 1 to 10 true with no mango or carrot flags.
		if(GameManager.Instance.b_isMango_1 == true && GameManager.Instance.b_isMango_2 == true && GameManager.Instance.b_isMango_3 == true &&  GameManager.Instance.b_isMango_4 == true && GameManager.Instance.b_isMango_5 == true&& GameManager.Instance.b_isMango_6 == true && GameManager.Instance.b_isMango_7 == true && GameManager.Instance.b_isMango_8 == true && GameManager.Instance.b_isMango_9 == true && GameManager.Instance.b_isMango_10 == true||
		   GameManager.Instance.b_isLemon_1 == true && GameManager.Instance.b_isLemon_2 == true && GameManager.Instance.b_isLemon_3 == true &&  GameManager.Instance.b_isLemon_4 == true && GameManager.Instance.b_isLemon_5 == true&& GameManager.Instance.b_isLemon_6 == true && GameManager.Instance.b_isLemon_7 == true && GameManager.Instance.b_isLemon_8 == true && GameManager.Instance.b_isLemon_9 == true && GameManager.Instance.b_isLemon_10 == true||
		   GameManager.Instance.b_isCarrot_1 == true && GameManager.Instance.b_isCarrot_2 == true && GameManager.Instance.b_isCarrot_3 == true &&  GameManager.Instance.b_isCarrot_4 == true && GameManager.Instance.b_isCarrot_5 == true&& GameManager.Instance.b_isCarrot_6 == true && GameManager.Instance.b_isCarrot_7 == true && GameManager.Instance.b_isCarrot_8 == true && GameManager.Instance.b_isCarrot_9 == true && GameManager.Instance.b_isCarrot_10 == true   )

		{
            // Only x is tweened, so the hand slides sideways to x -10 and keeps its height.
            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-10.0f,"time",0.5f, "easetype",iTween.EaseType.linear));



			iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",3.56f,"y",1.611321f,"time",0.5f, "easetype",iTween.EaseType.linear,"delay",0.2f));
			iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale",new Vector3(0.9f,0.9f,1.0f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// All thirty numbered flags are cleared so the condition goes false next frame.
			// Otherwise every frame would restart these tweens. The _0 flags are left as they are.
			GameManager.Instance.b_isMango_1 = false; GameManager.Instance.b_isMango_2 = false; GameManager.Instance.b_isMango_3 = false;
			GameManager.Instance.b_isMango_4 = false; GameManager.Instance.b_isMango_5 = false; GameManager.Instance.b_isMango_6 = false;
			GameManager.Instance.b_isMango_7 = false; GameManager.Instance.b_isMango_8 = false; GameManager.Instance.b_isMango_9 = false;
			GameManager.Instance.b_isMango_10 =false;GameManager.Instance.b_isLemon_1 = false; GameManager.Instance.b_isLemon_2 = false; GameManager.Instance.b_isLemon_3 = false;
			GameManager.Instance.b_isLemon_4 = false; GameManager.Instance.b_isLemon_5 = false; GameManager.Instance.b_isLemon_6 = false;
			GameManager.Instance.b_isLemon_7 = false; GameManager.Instance.b_isLemon_8 = false; GameManager.Instance.b_isLemon_9 = false;
			GameManager.Instance.b_isLemon_10 = false;GameManager.Instance.b_isCarrot_1 = false; GameManager.Instance.b_isCarrot_2 = false; GameManager.Instance.b_isCarrot_3 = false;
			GameManager.Instance.b_isCarrot_4 = false; GameManager.Instance.b_isCarrot_5 = false; GameManager.Instance.b_isCarrot_6 = false;
			GameManager.Instance.b_isCarrot_7 = false; GameManager.Instance.b_isCarrot_8 = false; GameManager.Instance.b_isCarrot_9 = false;
			GameManager.Instance.b_isCarrot_10 = false;
			
			

		}

	}
	void Next_Btn_Fun()
	{
		// Btn_S_1's sound starts at once; the scene change waits in the coroutine.
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
		// The coroutine is started by its name string, so it must match Scene_3_Load exactly.
		StartCoroutine("Scene_3_Load");
	}
	IEnumerator  Scene_3_Load()
	{
		
		// A 1.5 s wait gives the click sound time to play before the scene is replaced.
		yield return new WaitForSeconds(1.5f);
		// Loads by scene name, so a scene called Scene3 must be in the build settings.
		Application.LoadLevel("Scene3");
		
	}

}
