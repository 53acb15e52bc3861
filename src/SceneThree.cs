/*
 * Sets up a scene whose ingredient group and title sprite follow
 * GameManager.Instance.i_isFlavor_Select, slides the title in and later out, and shows an ad
 * alert. Update polls fifteen GameManager flags every frame. Once all five flags of one flavor are
 * set, it hides Hand_Ind, brings in Next_Btn and clears every flag. Next_Btn_Fun then loads Scene4
 * 1.5 s after its click sound.
 */
using UnityEngine;
using System.Collections;

public class SceneThree : MonoBehaviour {

	void Start () 
	{
		// Both particle renderers get sorting order 20, so they draw above lower-ordered renderers
		// in their layer.
		GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
		GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.0f,"y",2.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0.2f));
		iTween.ScaleTo(GameObject.Find("Text"),iTween.Hash("scale",new Vector3(0.9f,1.1f,1.0f),"speed",1.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong,"delay",0.6f));
		
		// Each flavor swaps the Text sprite and hides the other two groups. A value outside 1 to 3
		// changes neither, leaving all three groups visible.
		if(GameManager.Instance.i_isFlavor_Select == 1)
		{
			GameObject.Find ("Text").GetComponent<tk2dSprite>().SetSprite("mango-text");
			GameObject.Find ("Lemon_Objects").SetActive(false);
			GameObject.Find ("Carrot_Objects").SetActive(false);
		}
		if(GameManager.Instance.i_isFlavor_Select == 2)
		{
			GameObject.Find ("Text").GetComponent<tk2dSprite>().SetSprite("lemon-text");
			GameObject.Find ("Mango_Objects").SetActive(false);
			GameObject.Find ("Carrot_Objects").SetActive(false);
		}
		if(GameManager.Instance.i_isFlavor_Select == 3)
		{
			GameObject.Find ("Text").GetComponent<tk2dSprite>().SetSprite("carrots-text");
			GameObject.Find ("Lemon_Objects").SetActive(false);
			GameObject.Find ("Mango_Objects").SetActive(false);
		}
		StartCoroutine("Text_Back");
		// The alert is requested right after the coroutine starts, so it does not wait for the
		// title animation.
		AdsHandler.Instance.ShowLeadboltAlert();
	}
	//==========================TEXT_BACK==========================
	IEnumerator Text_Back()
	{
		yield return new WaitForSeconds(3f);
		// The 3 s wait plus the 2 s iTween delay means the title starts leaving at 5 s and is gone
		// at 5.5 s.
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",0.36f,"y",7.0f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",2f));
	}

	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
		// && binds tighter than ||, so this fires when any one flavor has all five of its flags
		// true; flags from different flavors never combine.
		if(GameManager.Instance.b_isMango_1 && GameManager.Instance.b_isMango_2 && GameManager.Instance.b_isMango_3 && GameManager.Instance.b_isMango_4 && GameManager.Instance.b_isMango_5 ||
		   GameManager.Instance.b_isLemon_1 && GameManager.Instance.b_isLemon_2 && GameManager.Instance.b_isLemon_3 && GameManager.Instance.b_isLemon_4 && GameManager.Instance.b_isLemon_5 ||
		   GameManager.Instance.b_isCarrot_1 && GameManager.Instance.b_isCarrot_2 && GameManager.Instance.b_isCarrot_3 && GameManager.Instance.b_isCarrot_4 && GameManager.Instance.b_isCarrot_5)
		{
			iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x",-10.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x",3.42f,"y",1.78f,"time",0.5f,"easetype",iTween.EaseType.linear,"delay",0.2f));
			iTween.ScaleTo(GameObject.Find("Next_Btn"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1.0f),"speed",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// Clearing all fifteen flags makes this block run on a single frame; without it, the
			// tweens would be restarted every frame.
			GameManager.Instance.b_isMango_1 = false;
			GameManager.Instance.b_isMango_2 = false;
			GameManager.Instance.b_isMango_3 = false;
			GameManager.Instance.b_isMango_4 = false;
			GameManager.Instance.b_isMango_5 = false;
			
			GameManager.Instance.b_isLemon_1 = false;
			GameManager.Instance.b_isLemon_2 = false;
			GameManager.Instance.b_isLemon_3 = false;
			GameManager.Instance.b_isLemon_4 = false;
			GameManager.Instance.b_isLemon_5 = false;
			
			GameManager.Instance.b_isCarrot_1 = false;
			GameManager.Instance.b_isCarrot_2 = false;
			GameManager.Instance.b_isCarrot_3 = false;
			GameManager.Instance.b_isCarrot_4 = false;
			GameManager.Instance.b_isCarrot_5 = false;
		}
	}
	//========================NEXT_BTN_FUN=============================
	void Next_Btn_Fun()
	{
		GameObject.Find ("Btn_S_1").GetComponent<AudioSource>().Play();
		// Scene4 loads 1.5 s after the click sound starts.
		StartCoroutine("Scene_4_Load");
	}
	//=========================SCENE_4_load=================================
	IEnumerator Scene_4_Load()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Scene4");
	}
}
