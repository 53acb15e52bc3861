/*
 * Runs a mostly self-driving timed sequence. On Start it sets up the sounds, the title text and
 * the wheels, and hides the two ingredient sets that do not match
 * GameManager.Instance.i_isFlavor_Select. Each later step is chained through iTween oncomplete
 * callbacks and coroutines started by name, all sent back to this gameObject: oil, then salt, then
 * chilly slide in, show Hand_Ind and, once their _Btn method is invoked, pour for 2 s and slide
 * away. Ten pieces of the chosen flavor then follow paths, and the last one brings in Next_Btn,
 * whose handler loads Scene7. Callbacks are looked up by string, so renaming any of these methods
 * breaks the chain without a compile error.
 */
using UnityEngine;
using System.Collections;

public class SceneSix : MonoBehaviour {
	void Start ()
	{
		// Sorting order 20 draws this particle renderer above renderers with a lower order in the
		// same sorting layer.
		GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();
		// The title slides to (0, 2.31) between 0.2 s and 0.7 s; Text_Back moves it off to y = 7
		// at 3 s.
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.0f,"y",2.31f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0.2f));
		// The squash-and-stretch pulse starts at 0.6 s, about when the slide-in ends, and
		// ping-pongs with no end set here.
		iTween.ScaleTo(GameObject.Find("Text"),iTween.Hash("scale",new Vector3(0.9f,1.1f,1.0f),"speed",1.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong,"delay",0.6f));
		// Both seasoning particle systems get order 1, well below Particle_4 at 20.
		GameObject.Find("Salt_Particals").GetComponent<Renderer>().sortingOrder = 1;
		GameObject.Find("Chilly_Particals").GetComponent<Renderer>().sortingOrder = 1;
		// RotateBy turns each wheel -360 degrees around z, and ping-pong then runs it back, so the
		// wheels swing back and forth instead of spinning one way.
		iTween.RotateBy(GameObject.Find("Wheel_1"), iTween.Hash("z",-360f,"speed",30f,"looptype",iTween.LoopType.pingPong));
		iTween.RotateBy(GameObject.Find("Wheel_2"), iTween.Hash("z",-360f,"speed",30f,"looptype",iTween.LoopType.pingPong));
		
		// Only one flavor's set stays visible: 1 keeps the Mango objects, 2 keeps Lemon, 3 keeps
		// Carrot, and any other value hides nothing. GameObject.Find skips inactive objects, so
		// the hidden ones cannot be looked up by name again later in this scene.
		if(GameManager.Instance.i_isFlavor_Select == 1)
		{
			GameObject.Find ("Lemon_1").SetActive(false);
			GameObject.Find ("Lemon_2").SetActive(false);
			GameObject.Find ("Lemon_3").SetActive(false);
			GameObject.Find ("Lemon_4").SetActive(false);
			GameObject.Find ("Lemon_5").SetActive(false);
			GameObject.Find ("Lemon_6").SetActive(false);
			GameObject.Find ("Lemon_7").SetActive(false);
			GameObject.Find ("Lemon_8").SetActive(false);
			GameObject.Find ("Lemon_9").SetActive(false);
			GameObject.Find ("Lemon_10").SetActive(false);

			GameObject.Find ("Carrot_1").SetActive(false);
			GameObject.Find ("Carrot_2").SetActive(false);
			GameObject.Find ("Carrot_3").SetActive(false);
			GameObject.Find ("Carrot_4").SetActive(false);
			GameObject.Find ("Carrot_5").SetActive(false);
			GameObject.Find ("Carrot_6").SetActive(false);
			GameObject.Find ("Carrot_7").SetActive(false);
			GameObject.Find ("Carrot_8").SetActive(false);
			GameObject.Find ("Carrot_9").SetActive(false);
			GameObject.Find ("Carrot_10").SetActive(false);
		}
		// Flavor 2 hides the Mango and Carrot sets, leaving Lemon.
		if(GameManager.Instance.i_isFlavor_Select == 2)
		{
			GameObject.Find ("Mango_1").SetActive(false);
			GameObject.Find ("Mango_2").SetActive(false);
			GameObject.Find ("Mango_3").SetActive(false);
			GameObject.Find ("Mango_4").SetActive(false);
			GameObject.Find ("Mango_5").SetActive(false);
			GameObject.Find ("Mango_6").SetActive(false);
			GameObject.Find ("Mango_7").SetActive(false);
			GameObject.Find ("Mango_8").SetActive(false);
			GameObject.Find ("Mango_9").SetActive(false);
			GameObject.Find ("Mango_10").SetActive(false);
			
			GameObject.Find ("Carrot_1").SetActive(false);
			GameObject.Find ("Carrot_2").SetActive(false);
			GameObject.Find ("Carrot_3").SetActive(false);
			GameObject.Find ("Carrot_4").SetActive(false);
			GameObject.Find ("Carrot_5").SetActive(false);
			GameObject.Find ("Carrot_6").SetActive(false);
			GameObject.Find ("Carrot_7").SetActive(false);
			GameObject.Find ("Carrot_8").SetActive(false);
			GameObject.Find ("Carrot_9").SetActive(false);
			GameObject.Find ("Carrot_10").SetActive(false);
		}
		// Flavor 3 hides the Mango and Lemon sets, leaving Carrot.
		if(GameManager.Instance.i_isFlavor_Select == 3)
		{
			GameObject.Find ("Mango_1").SetActive(false);
			GameObject.Find ("Mango_2").SetActive(false);
			GameObject.Find ("Mango_3").SetActive(false);
			GameObject.Find ("Mango_4").SetActive(false);
			GameObject.Find ("Mango_5").SetActive(false);
			GameObject.Find ("Mango_6").SetActive(false);
			GameObject.Find ("Mango_7").SetActive(false);
			GameObject.Find ("Mango_8").SetActive(false);
			GameObject.Find ("Mango_9").SetActive(false);
			GameObject.Find ("Mango_10").SetActive(false);
			
			GameObject.Find ("Lemon_1").SetActive(false);
			GameObject.Find ("Lemon_2").SetActive(false);
			GameObject.Find ("Lemon_3").SetActive(false);
			GameObject.Find ("Lemon_4").SetActive(false);
			GameObject.Find ("Lemon_5").SetActive(false);
			GameObject.Find ("Lemon_6").SetActive(false);
			GameObject.Find ("Lemon_7").SetActive(false);
			GameObject.Find ("Lemon_8").SetActive(false);
			GameObject.Find ("Lemon_9").SetActive(false);
			GameObject.Find ("Lemon_10").SetActive(false);
		}
		// Oil_Call brings the oil in at 1.5 s plus a 0.2 s delay, while Text_Back sends the
		// title text off at 3 s; the two run side by side.
		StartCoroutine("Oil_Call");
		StartCoroutine("Text_Back");
	}
	//====================TEXT_BACK=========================
	IEnumerator Text_Back()
	{
		// Fires 3 s after Start; the title takes 0.5 s to reach y = 7, above the view.
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.36f,"y",7.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	//===================OIL_CALL==============================
	IEnumerator Oil_Call()
	{
		yield return new WaitForSeconds(1.5f);
		// The oil starts moving at 1.7 s (1.5 s wait plus 0.2 s delay) and reaches (4, 1.5) at 2.2
		// s. Only then does Hand_Ind_Call run, so the hand never shows before the bottle is in
		// place.
		iTween.MoveTo(GameObject.Find("Oil"), iTween.Hash("x",4.0f,"y",1.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","Hand_Ind_Call","oncompletetarget",gameObject,"delay",0.2f));
	}
	//=================HAND MOVEMENT================================
	void Hand_Ind_Call()
	{
		// This is the hint step shared by oil, salt and chilly. Each *_Call tween ends here, and
		// each *_Btn method sends the hand back off to x = -10.
		iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",2.59053f,"y",2.119106f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0f));
		// The pulse ping-pongs between the hand's current scale and 0.9 at speed 0.3.
		iTween.ScaleTo(GameObject.Find("Hand_Ind"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1.0f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	//=========================OIL_BTN=========================
	void Oil_Btn()
	{
		// This is the oil pour step. The move takes 0.5 s and the tilt to 105 degrees takes 0.7 s.
		GameObject.Find ("Btn_S_1").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-10.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Oil"), iTween.Hash("x",2.3f,"y",2.1f,"time",0.5f,"easetype",iTween.EaseType.linear));
		// The callback hangs on the longer tilt, so Oil_Anim_Start runs 0.7 s after Oil_Btn, once
		// the bottle is both in place and tipped.
		iTween.RotateTo(GameObject.Find("Oil"), iTween.Hash("z",105,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","Oil_Anim_Start","oncompletetarget",gameObject));
	}
	//========================OIL_ANIM_START=========================
	void Oil_Anim_Start()
	{
		GameObject.Find ("Oil_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find ("Oil_Anim").GetComponent<tk2dSpriteAnimator>().Play();
		// Oil_Back ends the pour 2 s from now.
		StartCoroutine("Oil_Back");
	}
	//=======================OIL_BACK============================
	IEnumerator Oil_Back()
	{
		// After 2 s of pouring, the animation and the sound stop together.
		yield return new WaitForSeconds(2f);
		GameObject.Find ("Oil_Anim").GetComponent<tk2dSpriteAnimator>().Stop();
		// Alpha 0 makes the oil sprite fully transparent, hiding whatever frame Stop left on
		// screen.
		GameObject.Find ("Oil_Anim").GetComponent<tk2dSprite>().color = new Color(0,0,0,0);
		GameObject.Find ("Oil_Sound").GetComponent<AudioSource>().Stop();
		// The 0.6 s return move outlasts the 0.3 s untilt. Chaining Salt_Call on the move means
		// salt starts only after the oil has both straightened and reached x = 7.
		iTween.MoveTo(GameObject.Find("Oil"), iTween.Hash("x",7.0f,"y",2.1f,"time",0.6f,"easetype",iTween.EaseType.linear,"oncomplete","Salt_Call","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("Oil"), iTween.Hash("z",0,"time",0.3f,"easetype",iTween.EaseType.linear));
	}
	//======================SALT_CALL==================================
	void Salt_Call()
	{
		// Same pattern as the oil: salt arrives at (4, 1.5) after a 0.2 s delay and 0.5 s of
		// travel, then the hand hint comes back.
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x",4.0f,"y",1.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","Hand_Ind_Call","oncompletetarget",gameObject,"delay",0.2f));
	}
	//=========================SALT_BTN=======================
	void Salt_Btn()
	{
		GameObject.Find ("Btn_S_1").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-10.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x",2.709546f,"y",2.336779f,"time",0.5f,"easetype",iTween.EaseType.linear));
		// As in Oil_Btn, the callback sits on the 0.7 s tilt, the longer of the two tweens.
		iTween.RotateTo(GameObject.Find("Salt"), iTween.Hash("z",90,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","Salt_Particals_Start","oncompletetarget",gameObject));
	}
	//======================SALT_PARTICLE =====================
	void Salt_Particals_Start()
	{
		// The salt particles and sound run through the 2 s wait in Salt_Back.
		GameObject.Find ("Salt_Particals").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Salt_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine("Salt_Back");
	}
	//======================SALT_BACK ============================
	IEnumerator Salt_Back()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find ("Salt_Particals").GetComponent<ParticleSystem>().Stop();
		// Chaining on the 0.6 s move again means the chilly step begins only after the salt has
		// fully left.
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x",7.0f,"y",2.1f,"time",0.6f,"easetype",iTween.EaseType.linear,"oncomplete","Chilly_Call","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("Salt"), iTween.Hash("z",0,"time",0.3f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Salt_Sound").GetComponent<AudioSource>().Stop();
	}
	//====================CHILLY_CALL=============================
	void Chilly_Call()
	{
		// This is the third and last use of Hand_Ind_Call. After the chilly, the chain goes to the
		// cut objects instead.
		iTween.MoveTo(GameObject.Find("Chilly"), iTween.Hash("x",4.0f,"y",1.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","Hand_Ind_Call","oncompletetarget",gameObject,"delay",0.2f));
	}
	//===================CHILLY_BTN=====================
	void Chilly_Btn()
	{
		GameObject.Find ("Btn_S_1").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-10.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Chilly"), iTween.Hash("x",3.848567f,"y",2.569461f,"time",0.5f,"easetype",iTween.EaseType.linear));
		// The callback again follows the 0.7 s tilt, not the 0.5 s move.
		iTween.RotateTo(GameObject.Find("Chilly"), iTween.Hash("z",90,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","Chilly_Particals_Start","oncompletetarget",gameObject));
	}
	//=================CHILLY_PARTICAL==============================
	void Chilly_Particals_Start()
	{
		// The chilly step reuses Salt_Sound for its audio, and Chilly_Back stops it.
		GameObject.Find ("Salt_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find ("Chilly_Particals").GetComponent<ParticleSystem>().Play();
		StartCoroutine("Chilly_Back");
	} 
	//=============CHILLY_BACK=========================
	IEnumerator Chilly_Back()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find ("Chilly_Particals").GetComponent<ParticleSystem>().Stop();
		// Cutted_Obj_Call runs once the chilly has moved out, which ends the seasoning steps.
		iTween.MoveTo(GameObject.Find("Chilly"), iTween.Hash("x",7.0f,"y",2.1f,"time",0.6f,"easetype",iTween.EaseType.linear,"oncomplete","Cutted_Obj_Call","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("Chilly"), iTween.Hash("z",0,"time",0.3f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Salt_Sound").GetComponent<AudioSource>().Stop();
	}
	//=========================CUTTED_OBJS=======================
	void Cutted_Obj_Call()
	{
		// Cutted_Objects starts at 0.5 s and moves for 8 s, so it finishes 8.5 s after this call.
		// The pieces in Ready_Objs_Call start while it is still moving.
		iTween.MoveTo(GameObject.Find("Cutted_Objects"), iTween.Hash("x",7.83f,"y",-0.36f,"time",8f,"easetype",iTween.EaseType.linear,"delay",0.5f));
		StartCoroutine("Ready_Objs_Call");
	}
	//=============================READY_OBJECTS===========================
	IEnumerator Ready_Objs_Call()
	{
		// Each piece starts 2 s after Cutted_Obj_Call plus its own delay. Delays run from 0.7 s to
		// 7.0 s in 0.7 s steps, so starts fall between 2.7 s and 9.0 s.
		yield return new WaitForSeconds(2f);
		if (GameManager.Instance.i_isFlavor_Select == 1) 
		{
			// Each MoveTo follows a named iTweenPath at 2 units per second, so travel time depends
			// on path length rather than a fixed time.
			iTween.MoveTo(GameObject.Find("Mn_P_1"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_1"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",0.7f));
			iTween.MoveTo(GameObject.Find("Mn_P_2"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_2"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",1.4f));
			iTween.MoveTo(GameObject.Find("Mn_P_3"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_3"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.1f));
			iTween.MoveTo(GameObject.Find("Mn_P_4"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_4"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.8f));
			iTween.MoveTo(GameObject.Find("Mn_P_5"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_5"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",3.5f));
			iTween.MoveTo(GameObject.Find("Mn_P_6"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_6"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.2f));
			iTween.MoveTo(GameObject.Find("Mn_P_7"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_7"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.9f));
			iTween.MoveTo(GameObject.Find("Mn_P_8"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_8"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",5.6f));
			iTween.MoveTo(GameObject.Find("Mn_P_9"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_9"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",6.3f));
			// Only the tenth piece carries the callback, so Next_Btn_Call fires when that piece
			// finishes; an earlier piece on a longer path could still be moving then. If
			// i_isFlavor_Select is not 1, 2 or 3, no branch runs and the Next button never
			// appears.
			iTween.MoveTo(GameObject.Find("Mn_P_10"), iTween.Hash("path",iTweenPath.GetPath("Mng_Path_10"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",7.0f,"oncomplete","Next_Btn_Call","oncompletetarget",gameObject));

		}
		// Flavor 2 mirrors the flavor 1 branch, using the L_P objects and L_Path paths.
		if (GameManager.Instance.i_isFlavor_Select == 2) 
		{
			iTween.MoveTo(GameObject.Find("L_P_1"), iTween.Hash("path",iTweenPath.GetPath("L_Path_1"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",0.7f));
			iTween.MoveTo(GameObject.Find("L_P_2"), iTween.Hash("path",iTweenPath.GetPath("L_Path_2"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",1.4f));
			iTween.MoveTo(GameObject.Find("L_P_3"), iTween.Hash("path",iTweenPath.GetPath("L_Path_3"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.1f));
			iTween.MoveTo(GameObject.Find("L_P_4"), iTween.Hash("path",iTweenPath.GetPath("L_Path_4"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.8f));
			iTween.MoveTo(GameObject.Find("L_P_5"), iTween.Hash("path",iTweenPath.GetPath("L_Path_5"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",3.5f));
			iTween.MoveTo(GameObject.Find("L_P_6"), iTween.Hash("path",iTweenPath.GetPath("L_Path_6"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.2f));
			iTween.MoveTo(GameObject.Find("L_P_7"), iTween.Hash("path",iTweenPath.GetPath("L_Path_7"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.9f));
			iTween.MoveTo(GameObject.Find("L_P_8"), iTween.Hash("path",iTweenPath.GetPath("L_Path_8"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",5.6f));
			iTween.MoveTo(GameObject.Find("L_P_9"), iTween.Hash("path",iTweenPath.GetPath("L_Path_9"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",6.3f));
			iTween.MoveTo(GameObject.Find("L_P_10"), iTween.Hash("path",iTweenPath.GetPath("L_Path_10"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",7.0f,"oncomplete","Next_Btn_Call","oncompletetarget",gameObject));
		}
		// Flavor 3 does the same with the C_P objects and C_Path paths.
		if (GameManager.Instance.i_isFlavor_Select == 3) 
		{
			iTween.MoveTo(GameObject.Find("C_P_1"), iTween.Hash("path",iTweenPath.GetPath("C_Path_1"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",0.7f));
			iTween.MoveTo(GameObject.Find("C_P_2"), iTween.Hash("path",iTweenPath.GetPath("C_Path_2"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",1.4f));
			iTween.MoveTo(GameObject.Find("C_P_3"), iTween.Hash("path",iTweenPath.GetPath("C_Path_3"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.1f));
			iTween.MoveTo(GameObject.Find("C_P_4"), iTween.Hash("path",iTweenPath.GetPath("C_Path_4"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",2.8f));
			iTween.MoveTo(GameObject.Find("C_P_5"), iTween.Hash("path",iTweenPath.GetPath("C_Path_5"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",3.5f));
			iTween.MoveTo(GameObject.Find("C_P_6"), iTween.Hash("path",iTweenPath.GetPath("C_Path_6"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.2f));
			iTween.MoveTo(GameObject.Find("C_P_7"), iTween.Hash("path",iTweenPath.GetPath("C_Path_7"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",4.9f));
			iTween.MoveTo(GameObject.Find("C_P_8"), iTween.Hash("path",iTweenPath.GetPath("C_Path_8"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",5.6f));
			iTween.MoveTo(GameObject.Find("C_P_9"), iTween.Hash("path",iTweenPath.GetPath("C_Path_9"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",6.3f));
			iTween.MoveTo(GameObject.Find("C_P_10"), iTween.Hash("path",iTweenPath.GetPath("C_Path_10"),"speed",2f,"easetype",iTween.EaseType.linear,"delay",7.0f,"oncomplete","Next_Btn_Call","oncompletetarget",gameObject));

		}
	}
	void Update()
	{
		// GetKeyDown is true only on the frame the key goes down, so LoadLevel is called once a press.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Loads the scene one build index before the current one.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	//===================NEXT_BTN_CALL=========================
	void Next_Btn_Call()
	{
		// Next_Btn slides to its spot after 0.2 s and then keeps pulsing, the same way Hand_Ind
		// does.
		iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x",2.344378f,"y",2.240513f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0.2f));
		iTween.ScaleTo(GameObject.Find("Next_Btn"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1.0f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	//========================NEXT_BTN_FUN=============================
	void Next_Btn_Fun()
	{
		GameObject.Find ("Btn_S_1").GetComponent<AudioSource>().Play();
		// The click plays now and Scene7 loads 1.5 s later, so the sound has time to be heard
		// before the scene is replaced.
		StartCoroutine("Scene_7_Load");
	}
	//=========================SCENE_7_load=================================
	IEnumerator Scene_7_Load()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Scene7");
	}
}
