/*
 * Sets up a fruit-preparation scene for the flavor chosen earlier, then watches for that batch to
 * be finished. Start reads GameManager.Instance.i_isFlavor_Select (1 mango, 2 lemon, 3 carrot). It
 * deactivates the ten objects of each other kind, sets the chosen kind's _0 flag and swaps the
 * basket sprite. Update polls thirty per-item flags on the same GameManager, and once all ten of
 * one kind are set it brings in Next_Btn and clears the flags. Next_Btn_Fun then loads Scene6
 * after a short wait.
 */
using UnityEngine;
using System.Collections;

public class SceneFive : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Raising these particle renderers to sorting order 20 draws them over sprites with a
		// lower order.
		GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Particle_2").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();
		// The text slides in after 0.2 s, then from 0.6 s pulses toward scale (0.9, 1.1) with
		// ping-pong looping while Text_Back later moves it away.
		iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x",-2.245592f ,"y",2.193763f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0.2f));	
		iTween.ScaleTo(GameObject.Find("Text"),iTween.Hash("scale", new Vector3(0.9f,1.1f,1f),"speed",1.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong, "delay",0.6f));	


		// These are three separate ifs rather than else-if. A value outside 1-3 matches none of
		// them, so every fruit stays active, no _0 flag is set and the basket keeps its sprite.
		if(GameManager.Instance.i_isFlavor_Select == 1)
		{
			// The hand starts at a fixed point and ping-pongs toward (0.434701, 1.157339); these
			// same two lines open all three branches.
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-1.489569f, 2.997945f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x",0.434701f ,"y",1.157339f ,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			GameManager.Instance.b_isMango_0 = true;

			// GameObject.Find only returns active objects, so once hidden these can no longer be
			// found by name in this scene.
			GameObject.Find("Lemon_1").SetActive(false);
			GameObject.Find("Lemon_2").SetActive(false);
			GameObject.Find("Lemon_3").SetActive(false);
			GameObject.Find("Lemon_4").SetActive(false);
			GameObject.Find("Lemon_5").SetActive(false);
			GameObject.Find("Lemon_6").SetActive(false);
			GameObject.Find("Lemon_7").SetActive(false);
			GameObject.Find("Lemon_8").SetActive(false);
			GameObject.Find("Lemon_9").SetActive(false);
			GameObject.Find("Lemon_10").SetActive(false);

			GameObject.Find("Carrot_1").SetActive(false);
			GameObject.Find("Carrot_2").SetActive(false);
			GameObject.Find("Carrot_3").SetActive(false);
			GameObject.Find("Carrot_4").SetActive(false);
			GameObject.Find("Carrot_5").SetActive(false);
			GameObject.Find("Carrot_6").SetActive(false);
			GameObject.Find("Carrot_7").SetActive(false);
			GameObject.Find("Carrot_8").SetActive(false);
			GameObject.Find("Carrot_9").SetActive(false);
			GameObject.Find("Carrot_10").SetActive(false);

			// Looks up the sprite id named "mangos" in the basket's own tk2d collection and
			// applies it; the name has to match an entry in that collection.
			GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mangos"));
		}
		if(GameManager.Instance.i_isFlavor_Select == 2)
		{
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-1.489569f, 2.997945f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x",0.434701f ,"y",1.157339f ,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			GameManager.Instance.b_isLemon_0 = true;

			GameObject.Find("Mango_1").SetActive(false);
			GameObject.Find("Mango_2").SetActive(false);
			GameObject.Find("Mango_3").SetActive(false);
			GameObject.Find("Mango_4").SetActive(false);
			GameObject.Find("Mango_5").SetActive(false);
			GameObject.Find("Mango_6").SetActive(false);
			GameObject.Find("Mango_7").SetActive(false);
			GameObject.Find("Mango_8").SetActive(false);
			GameObject.Find("Mango_9").SetActive(false);
			GameObject.Find("Mango_10").SetActive(false);

			GameObject.Find("Carrot_1").SetActive(false);
			GameObject.Find("Carrot_2").SetActive(false);
			GameObject.Find("Carrot_3").SetActive(false);
			GameObject.Find("Carrot_4").SetActive(false);
			GameObject.Find("Carrot_5").SetActive(false);
			GameObject.Find("Carrot_6").SetActive(false);
			GameObject.Find("Carrot_7").SetActive(false);
			GameObject.Find("Carrot_8").SetActive(false);
			GameObject.Find("Carrot_9").SetActive(false);
			GameObject.Find("Carrot_10").SetActive(false);

			GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon 1"));
		}
		if(GameManager.Instance.i_isFlavor_Select == 3)
		{
			GameObject.Find("Hand_Ind").transform.position = new Vector2(-1.489569f, 2.997945f);
			iTween.MoveTo(GameObject.Find("Hand_Ind"),iTween.Hash("x",0.434701f ,"y",1.157339f ,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.2f));
			GameManager.Instance.b_isCarrot_0 = true;
		
			GameObject.Find("Mango_1").SetActive(false);
			GameObject.Find("Mango_2").SetActive(false);
			GameObject.Find("Mango_3").SetActive(false);
			GameObject.Find("Mango_4").SetActive(false);
			GameObject.Find("Mango_5").SetActive(false);
			GameObject.Find("Mango_6").SetActive(false);
			GameObject.Find("Mango_7").SetActive(false);
			GameObject.Find("Mango_8").SetActive(false);
			GameObject.Find("Mango_9").SetActive(false);
			GameObject.Find("Mango_10").SetActive(false);

			GameObject.Find("Lemon_1").SetActive(false);
			GameObject.Find("Lemon_2").SetActive(false);
			GameObject.Find("Lemon_3").SetActive(false);
			GameObject.Find("Lemon_4").SetActive(false);
			GameObject.Find("Lemon_5").SetActive(false);
			GameObject.Find("Lemon_6").SetActive(false);
			GameObject.Find("Lemon_7").SetActive(false);
			GameObject.Find("Lemon_8").SetActive(false);
			GameObject.Find("Lemon_9").SetActive(false);
			GameObject.Find("Lemon_10").SetActive(false);

			GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Fruits_In_Basket").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("carrots"));
		}	
		
		StartCoroutine("Text_Back");
	}

	
	/// <summary>
	/// Waits 3 s, then moves Text up to (0.36, 7) over 0.5 s.
	/// </summary>
	IEnumerator Text_Back () {
		
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x", 0.36f ,"y",7f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0f));	
	}

	// Update is called once per frame
	void Update (){
		// Escape, which Unity also reports for the Android back key, loads the scene one build
		// index below the current one on any frame it is pressed, whatever the progress.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel (Application.loadedLevel -1);	
		}

		// && binds tighter than ||, so this is true when all ten flags of any one kind are set.
		// For example, mango 1-10 all true passes even if every lemon and carrot flag is false.
		// The _0 flags set in Start are not part of the test.
		if(GameManager.Instance.b_isMango_1 && GameManager.Instance.b_isMango_2 && GameManager.Instance.b_isMango_3 && GameManager.Instance.b_isMango_4 && GameManager.Instance.b_isMango_5 && GameManager.Instance.b_isMango_6 && GameManager.Instance.b_isMango_7 && GameManager.Instance.b_isMango_8 && GameManager.Instance.b_isMango_9 && GameManager.Instance.b_isMango_10|| 
		   GameManager.Instance.b_isLemon_1 && GameManager.Instance.b_isLemon_2 && GameManager.Instance.b_isLemon_3 && GameManager.Instance.b_isLemon_4 && GameManager.Instance.b_isLemon_5 && GameManager.Instance.b_isLemon_6 && GameManager.Instance.b_isLemon_7 && GameManager.Instance.b_isLemon_8 && GameManager.Instance.b_isLemon_9 && GameManager.Instance.b_isLemon_10 ||
		   GameManager.Instance.b_isCarrot_1 && GameManager.Instance.b_isCarrot_2 && GameManager.Instance.b_isCarrot_3 && GameManager.Instance.b_isCarrot_4 && GameManager.Instance.b_isCarrot_5 && GameManager.Instance.b_isCarrot_6 && GameManager.Instance.b_isCarrot_7 && GameManager.Instance.b_isCarrot_8 && GameManager.Instance.b_isCarrot_9 && GameManager.Instance.b_isCarrot_10)
		{
			// Next_Btn arrives at the origin after a 2 s delay and pulses toward 0.9 scale.
			iTween.MoveTo(GameObject.Find("Next_Btn"),iTween.Hash("x",0f ,"y",0f ,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",2f));	
			iTween.ScaleTo(GameObject.Find("Next_Btn"),iTween.Hash("scale", new Vector3(0.9f,0.9f,1f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));	


			// Clearing all thirty flags makes the condition false on the next frame, so the button
			// tweens start once per completed batch instead of every frame.
			GameManager.Instance.b_isMango_1 = false;
			GameManager.Instance.b_isMango_2 = false;
			GameManager.Instance.b_isMango_3 = false;
			GameManager.Instance.b_isMango_4 = false;
			GameManager.Instance.b_isMango_5 = false;
			GameManager.Instance.b_isMango_6 = false;
			GameManager.Instance.b_isMango_7 = false;
			GameManager.Instance.b_isMango_8 = false;
			GameManager.Instance.b_isMango_9 = false;
			GameManager.Instance.b_isMango_10 = false;

			GameManager.Instance.b_isLemon_1 = false;
			GameManager.Instance.b_isLemon_2 = false;
			GameManager.Instance.b_isLemon_3 = false;
			GameManager.Instance.b_isLemon_4 = false;
			GameManager.Instance.b_isLemon_5 = false;
			GameManager.Instance.b_isLemon_6 = false;
			GameManager.Instance.b_isLemon_7 = false;
			GameManager.Instance.b_isLemon_8 = false;
			GameManager.Instance.b_isLemon_9 = false;
			GameManager.Instance.b_isLemon_10 = false;

			GameManager.Instance.b_isCarrot_1 = false;	
			GameManager.Instance.b_isCarrot_2 = false;	
			GameManager.Instance.b_isCarrot_3 = false;
			GameManager.Instance.b_isCarrot_4 = false;	
			GameManager.Instance.b_isCarrot_5 = false;	
			GameManager.Instance.b_isCarrot_6 = false;	
			GameManager.Instance.b_isCarrot_7 = false;	
			GameManager.Instance.b_isCarrot_8 = false;	
			GameManager.Instance.b_isCarrot_9 = false;	
			GameManager.Instance.b_isCarrot_10 = false;			
		}

	}
	/// <summary>
	/// Plays the click sound and defers the scene change through Scene_6_Load.
	/// </summary>
	void Next_Btn_Fun () {	
		GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
		StartCoroutine("Scene_6_Load");
	
	}
	
	/// <summary>
	/// The 1.5 s wait gives the click sound time to play before Scene6 replaces this scene.
	/// </summary>
	IEnumerator Scene_6_Load () {
		
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Scene6");		
	}
}
