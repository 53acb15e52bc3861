/*
 * Runs a truck-loading scene as a chain of iTween tweens, where each tween names the next step as
 * its oncomplete callback on this object. The truck drives in with spinning tyres and stops, and
 * then a hand indicator points at the door. Opening the door brings in Box_1, and each loaded box
 * calls the next one in. After Box_6, the door closes, the end-screen buttons appear and the truck
 * drives off. Progress is gated by turning each object's tk2dButton on and off. Every object is
 * looked up by name with GameObject.Find, so renaming one in the scene breaks the chain.
 */
using UnityEngine;
using System.Collections;

public class SceneEigth : MonoBehaviour {

	void Start () {
		// Sorting order 20 draws this particle renderer above sprites with a lower order.
		GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Van_Sound").GetComponent<AudioSource>().Play();
		// The door stays unclickable until the truck has stopped and Hand_Ind_Call_1 enables it.
		GameObject.Find("Truck_Dor").GetComponent<tk2dButton>().enabled = false;
		// The truck waits 0.2 s, then travels to (0.5, 0.7) over 3 s, and StopTire runs on
		// completion.
		iTween.MoveTo(GameObject.Find("Truck"),iTween.Hash("x", 0.5f ,"y",0.7f ,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete", "StopTire", "oncompletetarget", gameObject,"delay",0.2f));	
		// Each tyre turns a full -360 degrees and ping-pong looping then reverses it, so the tyres
		// keep moving until iTween.Stop halts them.
		iTween.RotateBy(GameObject.Find("Tyre_1"),iTween.Hash ( "z", -360f,  "speed", 50f, "looptype",iTween.LoopType.pingPong));
		iTween.RotateBy(GameObject.Find("Tyre_2"),iTween.Hash ( "z", -360f,  "speed", 50f, "looptype",iTween.LoopType.pingPong));
		// Requests a Chartboost ad through the AdsHandler singleton as the scene opens.
		AdsHandler.Instance.ShowChartboost();
	}

	/// <summary>
	/// Completion callback of the arrival tween: halts the looping tyre rotations and the engine
	/// sound, then starts the door prompt.
	/// </summary>
	void StopTire () {		
		iTween.Stop(GameObject.Find("Tyre_1"));
		iTween.Stop(GameObject.Find("Tyre_2"));
		StartCoroutine("Hand_Ind_Call_1");
		GameObject.Find("Van_Sound").GetComponent<AudioSource>().Stop();
	
	}

	/// <summary>
	/// After half a second, slides the hand indicator to (-1.163231, 1.3475) and pulses its scale
	/// between its current size and 0.9. Only then does it make the door clickable.
	/// </summary>
	IEnumerator Hand_Ind_Call_1 () {		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x", -1.163231f ,"y",1.3475f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0f));	
		iTween.ScaleTo(GameObject.Find("Hand_Ind"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));	
		GameObject.Find("Truck_Dor").GetComponent<tk2dButton>().enabled = true;			
	}

	/// <summary>
	/// Opens the door: moves the hand away to x = -8, slides the door to local x -2.48 and then
	/// calls Box_1_Call. The door's button is switched off here and stays off for the rest of the
	/// scene, because only Hand_Ind_Call_1 enables it.
	/// </summary>
	void Truck_Dor_Open () {
		iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x", -8f ,"y",1.3475f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0f));	
		iTween.MoveTo(GameObject.Find("Truck_Dor"),iTween.Hash("x",-2.48f , "y",0.306836f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Box_1_Call", "oncompletetarget", gameObject ));
		GameObject.Find("Truck_Dor").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Half a second after being named as a callback, snaps the hand to a fixed point and
	/// ping-pongs it toward (-1.163231, 1.3475), the same target Hand_Ind_Call_1 used.
	/// </summary>
	IEnumerator Hand_Ind_Call_2 () {
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Hand_Ind").transform.position = new Vector2(-1.962707f,-0.5407639f);
		iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x", -1.163231f ,"y",1.3475f ,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
	}
  

	/// <summary>
	/// Every Box_N_Call slides its box to the same local pickup point (-0.454685, -0.6888941),
	/// enables that box's button and names Hand_Ind_Call_2 as the completion callback.
	/// </summary>
	void Box_1_Call () {
		iTween.MoveTo(GameObject.Find("Box_1"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Every Box_N_Btn disables its box's button, flies the box in world coordinates to its slot
	/// while shrinking it to 0.8, parents it to Truck and chains to the next Box_N_Call. The slots
	/// form two rows of three: boxes 1-3 at y 0.757 and boxes 4-6 at y 1.135, each row at x 0.487,
	/// -0.032 and about -0.536.
	/// </summary>
	void Box_1_Btn () {
		iTween.MoveTo(GameObject.Find("Box_1"),iTween.Hash("x",0.487f , "y",0.757f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Box_2_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_1"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_1").GetComponent<tk2dButton>().enabled = false;
		// Parenting to Truck makes the box travel with the truck when Truck_Start drives it away.
		GameObject.Find("Box_1").transform.parent = GameObject.Find("Truck").transform;
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same pattern as Box_1_Call; it is reached only from Box_1_Btn's completion.
	/// </summary>
	void Box_2_Call () {
		iTween.MoveTo(GameObject.Find("Box_2"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}
	void Box_2_Btn () {
		iTween.MoveTo(GameObject.Find("Box_2"),iTween.Hash("x",-0.032f , "y",0.757f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Box_3_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_2"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Box_2").transform.parent = GameObject.Find("Truck").transform;
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
	}

	void Box_3_Call () {
		iTween.MoveTo(GameObject.Find("Box_3"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}
	void Box_3_Btn () {
		iTween.MoveTo(GameObject.Find("Box_3"),iTween.Hash("x",-0.5358585f , "y",0.7646759f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Box_4_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_3"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Box_3").transform.parent = GameObject.Find("Truck").transform;
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
	}

	void Box_4_Call () {
		iTween.MoveTo(GameObject.Find("Box_4"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_4").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}
	void Box_4_Btn () {
		iTween.MoveTo(GameObject.Find("Box_4"),iTween.Hash("x",0.487f , "y",1.135f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Box_5_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_4"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Box_4").transform.parent = GameObject.Find("Truck").transform;
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
		
	}
	
	void Box_5_Call () {
		iTween.MoveTo(GameObject.Find("Box_5"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_5").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}

	void Box_5_Btn () {
		iTween.MoveTo(GameObject.Find("Box_5"),iTween.Hash("x",-0.032f , "y",1.135f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Box_6_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_5"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Box_5").transform.parent = GameObject.Find("Truck").transform;
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
		
	}
	
	void Box_6_Call () {
		iTween.MoveTo(GameObject.Find("Box_6"),iTween.Hash("x",-0.454685f , "y",-0.6888941f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Hand_Ind_Call_2", "oncompletetarget", gameObject ));
		GameObject.Find("Box_6").GetComponent<tk2dButton>().enabled = true;		
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Last box: it chains to Final_Btns_Call instead of another Box_N_Call and moves the hand to x
	/// = -8, because no later step brings the hand back.
	/// </summary>
	void Box_6_Btn () {
		iTween.MoveTo(GameObject.Find("Box_6"),iTween.Hash("x",-0.536f , "y",1.143f , "time", 1f , "easetype", iTween.EaseType.linear, "oncomplete", "Final_Btns_Call", "oncompletetarget", gameObject ));
		iTween.ScaleTo(GameObject.Find("Box_6"),iTween.Hash("scale", new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("Box_6").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Box_6").transform.parent = GameObject.Find("Truck").transform;		
		iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x", -8f ,"y",1.3475f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0f));	
		GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Closes the door by sliding it to local x -0.5286396 (Truck_Dor_Open had moved it to -2.48),
	/// then calls Truck_Start. At the same time the Home, Replay and Rate buttons slide into a row
	/// at y = -1. After 0.6 s they pulse toward scale 1 with an elastic ping-pong.
	/// </summary>
	void Final_Btns_Call () {
		iTween.MoveTo(GameObject.Find("Truck_Dor"),iTween.Hash("x",-0.5286396f , "y",0.306836f , "time", 1f , "isLocal", true , "easetype", iTween.EaseType.linear, "oncomplete", "Truck_Start", "oncompletetarget", gameObject,"delay",0.2f ));
		iTween.MoveTo(GameObject.Find("Home_Btn"),iTween.Hash("x",1.26338f , "y",-1f , "time", 1f ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Replay_Btn"),iTween.Hash("x",2.57f , "y",-1f , "time", 1f ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Rate_Btn"),iTween.Hash("x",3.89f , "y",-1f , "time", 1f ,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Home_Btn"),iTween.Hash("scale", new Vector3(1f,1f,1f),"speed",2f,"easetype",iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong, "delay",0.6f));
		iTween.ScaleTo(GameObject.Find("Replay_Btn"),iTween.Hash("scale", new Vector3(1f,1f,1f),"speed",2f,"easetype",iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong, "delay",0.6f));
		iTween.ScaleTo(GameObject.Find("Rate_Btn"),iTween.Hash("scale", new Vector3(1f,1f,1f),"speed",2f,"easetype",iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong, "delay",0.6f));
		
	}

	/// <summary>
	/// Drives the truck, with the six boxes now its children, to x = 10 over 3 s, and restarts the
	/// tyre spin and engine sound until StopTire2.
	/// </summary>
	void Truck_Start () {
		iTween.MoveTo(GameObject.Find("Truck"),iTween.Hash("x",10F ,"y",0.7f ,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete", "StopTire2", "oncompletetarget", gameObject,"delay",0.2f));	
		iTween.RotateBy(GameObject.Find("Tyre_1"),iTween.Hash ( "z", -360f,  "speed", 50f, "looptype",iTween.LoopType.pingPong));
		iTween.RotateBy(GameObject.Find("Tyre_2"),iTween.Hash ( "z", -360f,  "speed", 50f, "looptype",iTween.LoopType.pingPong));
		GameObject.Find("Van_Sound").GetComponent<AudioSource>().Play();
	}

	void StopTire2 () {		
		iTween.Stop(GameObject.Find("Tyre_1"));	
	
		GameObject.Find("Van_Sound").GetComponent<AudioSource>().Stop();	
		iTween.Stop(GameObject.Find("Tyre_2"));	
	}

	/// <summary>
	/// Plays a click sound, then picks an action by index: 1 returns to the main menu, 2 replays
	/// from Scene1, 3 opens the rating page. Any other value only plays the sound. The coroutines
	/// are started by name, so StopCoroutine with the same string can cancel them.
	/// </summary>
	void OnClickBtn (int button){	
		GameObject.Find("Parti_S_2").GetComponent<AudioSource>().Play();
		switch(button)
		{	
			case  1:
				Debug.Log ("Home Button Presed");
				StartCoroutine("Main_Menu_Load");
				break;
			case  2:
				Debug.Log ("Replay Button Presed");
				StartCoroutine("Scene1_Load");
				break;
			case  3:
				Debug.Log ("RateUs_Page_Load Button Presed");		
				StartCoroutine("RateUs_Page_Load");
				break;
		}
	}
	
	/// <summary>
	/// Waits 2 s, then loads the MainMenu scene by name, which has to be in the build settings.
	/// </summary>
	IEnumerator Main_Menu_Load () {
		
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("MainMenu");
	}
	
	IEnumerator Scene1_Load () {
		
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("Scene1");		
	}

	/// <summary>
	/// After the same 2 s delay, opens an external page with Application.OpenURL and leaves the
	/// current scene unchanged.
	/// </summary>
	IEnumerator RateUs_Page_Load (){		
		yield return new WaitForSeconds(2.0f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.galtano.granny.pickle.factory");	
	}

	void Update () {	
	}
}
