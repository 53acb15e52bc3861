/*
 * Drives the flavor choice screen. Start puts the particle renderers on top and starts looping
 * rotations and scale pulses for the three flavor cards, plus a one-time grow for the title.
 * Flavor_Selection takes 1, 2 or 3, stores it in GameManager.Instance.i_isFlavor_Select for later
 * scenes, plays that flavor's particle burst and loads Scene2 after 1.5 seconds. Escape goes back
 * one build index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneOne : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("Particle_2").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("Particle_3").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;

        // There is no looptype here, so the title grows once with an elastic ease over 3.5 s after
        // a 1 s delay, then keeps the new scale.
        iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "time", 3.5f,
            "easetype", iTween.EaseType.easeOutElastic, "delay", 1f));
        ///--------------Mango_Animation--------------///
        iTween.RotateBy(GameObject.Find("M_Bg_1"), iTween.Hash("z", 360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        // Each flavor's two backgrounds turn in opposite directions, and pingPong reverses each
        // one after a full turn.
        iTween.RotateBy(GameObject.Find("M_Bg_1_1"), iTween.Hash("z", -360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("Mango_1"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "speed", 0.5f,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        ///--------------Lemon_Animation--------------///
        iTween.RotateBy(GameObject.Find("L_Bg_2"), iTween.Hash("z", 360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        iTween.RotateBy(GameObject.Find("L_Bg_2_2"), iTween.Hash("z", -360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("Lemin_2"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "speed", 0.5f,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        ///--------------Carrot_Animation--------------///
        iTween.RotateBy(GameObject.Find("C_Bg_3"), iTween.Hash("z", 360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        iTween.RotateBy(GameObject.Find("C_Bg_3_3"), iTween.Hash("z", -360f, "speed", 30f,
            "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("Carrot_3"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1), "speed", 0.5f,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    void Flavor_Selection(int select)
    {
        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
        // The choice is stored before the branches so later scenes can read it; SceneFour uses 1,
        // 2 and 3 to pick the Mango, Lemon and Carrot objects.
        GameManager.Instance.i_isFlavor_Select = select;
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            // Particle numbers do not follow the choice: 1 plays Particle_1, 2 plays Particle_3
            // and 3 plays Particle_2.
            GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
            StartCoroutine("Scene_2_Load");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Particle_3").GetComponent<ParticleSystem>().Play();
            StartCoroutine("Scene_2_Load");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Particle_2").GetComponent<ParticleSystem>().Play();
            StartCoroutine("Scene_2_Load");
        }
        // These lines run on every call, including a select outside 1 to 3, which plays no
        // particle and loads no scene.
        AdsHandler.Instance.ShowAdmobInterstitial();
        GameManager.Instance.TimerObject = 60;
    }

    /// <summary>
    /// The 1.5 s wait lets the particle burst play in this scene before Scene2 is loaded by name.
    /// </summary>
    IEnumerator Scene_2_Load()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("Scene2");
    }

    // Update is called once per frame
    void Update()
    {
        // Each press loads the scene whose build index is one below the current one.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
