/*
 * Runs the scene where the flavor picked earlier slides into place and a pointing hand then loops
 * to prompt the player. Start reads GameManager.Instance.i_isFlavor_Select (1, 2 or 3) to choose
 * which object group moves in. When that move ends, iTween calls Hand_Ind_Call, which shows the
 * hand and sets the matching _0 flag. Update watches the shared flags 1 to 10; once all ten of one
 * flavor are true it brings in Next_Btn and clears every flag. Next_Btn_Fun shows an ad, resets
 * the timer and loads Scene5 after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneFour : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // A sorting order of 20 draws these particle renderers above sprites in the same sorting
        // layer that have a lower order.
        GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("Water_Fall_S").GetComponent<AudioSource>().Play();
        // This move runs from 0.2 s to 0.7 s and the scale pulse below starts at 0.6 s, so the two
        // overlap for about 0.1 s; they change different properties, so neither cancels the other.
        iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x", -1.751466f, "y", 2.522896f, "time", 0.5f,
            "easetype", iTween.EaseType.linear, "delay", 0.2f));
        // pingPong makes the scale swing between its start value and (0.9, 1.1, 1) for as long as
        // the object exists.
        iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("scale", new Vector3(0.9f, 1.1f, 1), "speed", 1.5f,
            "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong, "delay", 0.6f));
        // At most one of the three branches matches. A value other than 1, 2 or 3 moves nothing,
        // so Hand_Ind_Call never runs and no _0 flag is set.
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            // iTween sends the oncomplete method to the oncompletetarget object once the 1 s delay
            // and 2 s move are done, so Hand_Ind_Call runs about 3 s after Start.
            iTween.MoveTo(GameObject.Find("Mango_Objects"), iTween.Hash("x", -1.94f, "y", -0.51f, "time",
                2f, "easetype", iTween.EaseType.linear, "delay", 1f,
                "oncomplete", "Hand_Ind_Call", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            iTween.MoveTo(GameObject.Find("Lemon_Objects"), iTween.Hash("x", -4.72f, "y", -0.69f, "time",
                2f, "easetype", iTween.EaseType.linear, "delay", 1f,
                "oncomplete", "Hand_Ind_Call", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            iTween.MoveTo(GameObject.Find("Carrot_Objects"), iTween.Hash("x", -3.51f, "y", -0.26f, "time",
                2f, "easetype", iTween.EaseType.linear, "delay", 1f,
                "oncomplete", "Hand_Ind_Call", "oncompletetarget", this.gameObject));
        }
    }

    /// <summary>
    /// Reached through the oncomplete callback set in Start. Text leaves upward to y 7 after a 2 s
    /// wait. The hand then ping-pongs between (-4.18, 1.15) and about (-1.22, -0.33), each leg
    /// taking 0.5 s. The _0 flag is stored on the shared GameManager.
    /// </summary>
    void Hand_Ind_Call()
    {
        iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x", 0.36f, "y", 7f, "time", 0.5f,
            "easetype", iTween.EaseType.linear, "delay", 2f));
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            // The hand is placed before its tween because MoveTo starts from the current position,
            // and pingPong returns to that point on each cycle.
            GameObject.Find("Hand_Ind").transform.position = new Vector2(-4.18f, 1.15f);
            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -1.220076f, "y", -0.3299617f, "time",
                0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "delay", 0.2f));
            GameManager.Instance.b_isMango_0 = true;
        }
        if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Hand_Ind").transform.position = new Vector2(-4.18f, 1.15f);
            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -1.220076f, "y", -0.3299617f, "time",
                0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "delay", 0.2f));
            GameManager.Instance.b_isLemon_0 = true;
        }
        if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Hand_Ind").transform.position = new Vector2(-4.18f, 1.15f);
            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -1.220076f, "y", -0.3299617f, "time",
                0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "delay", 0.2f));
            GameManager.Instance.b_isCarrot_0 = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding it goes back one scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }

        // True when all ten flags of any one flavor are set. It does not check i_isFlavor_Select,
        // so a complete set for any flavor counts.
        if ((GameManager.Instance.b_isMango_1 && GameManager.Instance.b_isMango_2 && GameManager.Instance.b_isMango_3
            && GameManager.Instance.b_isMango_4 && GameManager.Instance.b_isMango_5 && GameManager.Instance.b_isMango_6
            && GameManager.Instance.b_isMango_7 && GameManager.Instance.b_isMango_8 && GameManager.Instance.b_isMango_9
            && GameManager.Instance.b_isMango_10) ||
            (GameManager.Instance.b_isLemon_1 && GameManager.Instance.b_isLemon_2 && GameManager.Instance.b_isLemon_3
            && GameManager.Instance.b_isLemon_4 && GameManager.Instance.b_isLemon_5 && GameManager.Instance.b_isLemon_6
            && GameManager.Instance.b_isLemon_7 && GameManager.Instance.b_isLemon_8 && GameManager.Instance.b_isLemon_9 && GameManager.Instance.b_isLemon_10) ||
            (GameManager.Instance.b_isCarrot_1 && GameManager.Instance.b_isCarrot_2 && GameManager.Instance.b_isCarrot_3
            && GameManager.Instance.b_isCarrot_4 && GameManager.Instance.b_isCarrot_5 && GameManager.Instance.b_isCarrot_6
            && GameManager.Instance.b_isCarrot_7 && GameManager.Instance.b_isCarrot_8 && GameManager.Instance.b_isCarrot_9 && GameManager.Instance.b_isCarrot_10))
        {
            // Next_Btn slides onto the screen, then keeps pulsing toward a scale of 0.9 and back.
            iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", 2.789302f, "y", 1f, "time",
                0.5f, "easetype", iTween.EaseType.linear, "delay", 0.2f));
            iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "speed", 0.3f,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            // Clearing every flag makes the condition false on the next frame, so the button
            // tweens start once instead of every frame, unless a full set is raised again.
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
    /// Plays the click sound, asks AdsHandler for an interstitial, and sets the shared TimerObject
    /// to 60 before the delayed scene change.
    /// </summary>
    void Next_Btn_Fun()
    {
        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
        AdsHandler.Instance.ShowAdmobInterstitial();
        GameManager.Instance.TimerObject = 60;
        // The coroutine is started by name. Its 1.5 s wait means the click sound and ad request
        // begin in this scene before Scene5 replaces it.
        StartCoroutine("Scene_5_Load");
    }
    IEnumerator Scene_5_Load()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("Scene5");
    }
}
