/*
 * Runs a ten-jar filling sequence in which each step starts the next through iTween oncomplete
 * callbacks, named as strings and sent to this object. Start picks jar sprites and hides the piece
 * sets of flavours not chosen by GameManager.Instance.i_isFlavor_Select (1, 2 or 3). Text_Back
 * then moves the text off and calls Empty_Jarr_Call_1. For each jar N, the jar slides in,
 * Hand_Ind_Call enables the plunger, a press runs Jarr_N_Btn, and Jarr_N_Btn_Back fills jar N,
 * points the plunger's ActionUp at jar N+1 and calls the next Empty_Jarr_Call. After jar 10,
 * Next_Btn_Call shows the next button and Next_Btn_Fun loads Scene8.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every scene object is fetched with GameObject.Find on each use instead of being cached. The
/// names used here must therefore match the scene exactly, and once an object is deactivated it can
/// no longer be found this way.
/// </summary>
public class SceneSeven : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Start first raises this particle renderer's sorting order to 20, so it draws over
        // renderers in the same sorting layer that have a lower order.
        GameObject.Find("Particle_4").GetComponent<Renderer>().sortingOrder = 20;
        // The machine sound is started once here, and nothing in this class stops it.
        GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();

        // The text enters at 0.2 s and takes 0.5 s. The elastic ping-pong scale then starts at 0.6
        // s and keeps looping until the text is moved away in Text_Back.
        iTween.MoveTo(GameObject.Find("Text"), iTween.Hash ("x", 1.0f, "y", 2.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "delay", 0.2f));
        // ScaleTo is given a speed rather than a time, so its duration depends on the size of the
        // scale change. The 0.6 s delay starts it just before the move ends at 0.7 s (0.2 s delay
        // plus 0.5 s).
        iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("scale", new Vector3(0.9f, 1.1f, 1f), "speed", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong, "delay", 0.6f));

        // The flavour value is read again in every method instead of being stored, so each branch
        // uses the value at the moment it runs. With a value other than 1, 2 or 3, no branch runs
        // here: the L_Jarr sprites keep their current sprites and all three piece sets stay
        // active.
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            // Flavour 1 sets all ten L_Jarr sprites to mangos-in-jar and leaves the Mn_P pieces as
            // the only active set, matching the Mng_Path moves in Empty_Jarr_Call_1.
            GameObject.Find("L_Jarr_1").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_2").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_3").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_4").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_5").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_6").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_7").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_8").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_9").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
            GameObject.Find("L_Jarr_10").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");

            // Hiding the L_P and C_P sets does more than change the look. GameObject.Find cannot
            // return inactive objects, and Empty_Jarr_Call_1 only looks up the set that stays
            // active.
            GameObject.Find("L_P_1").SetActive(false);
            GameObject.Find("L_P_2").SetActive(false);
            GameObject.Find("L_P_3").SetActive(false);
            GameObject.Find("L_P_4").SetActive(false);
            GameObject.Find("L_P_5").SetActive(false);
            GameObject.Find("L_P_6").SetActive(false);
            GameObject.Find("L_P_7").SetActive(false);
            GameObject.Find("L_P_8").SetActive(false);
            GameObject.Find("L_P_9").SetActive(false);
            GameObject.Find("L_P_10").SetActive(false);

            GameObject.Find("C_P_1").SetActive(false);
            GameObject.Find("C_P_2").SetActive(false);
            GameObject.Find("C_P_3").SetActive(false);
            GameObject.Find("C_P_4").SetActive(false);
            GameObject.Find("C_P_5").SetActive(false);
            GameObject.Find("C_P_6").SetActive(false);
            GameObject.Find("C_P_7").SetActive(false);
            GameObject.Find("C_P_8").SetActive(false);
            GameObject.Find("C_P_9").SetActive(false);
            GameObject.Find("C_P_10").SetActive(false);
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            // Flavour 2 keeps only the L_P set active, which is the set Empty_Jarr_Call_1 moves
            // along the L_Path paths for this value.
            GameObject.Find("L_Jarr_1").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_2").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_3").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_4").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_5").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_6").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_7").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_8").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_9").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
            GameObject.Find("L_Jarr_10").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");

            // With flavour 2 the Mn_P set is hidden together with C_P, so neither is drawn or
            // moved.
            GameObject.Find("Mn_P_1").SetActive(false);
            GameObject.Find("Mn_P_2").SetActive(false);
            GameObject.Find("Mn_P_3").SetActive(false);
            GameObject.Find("Mn_P_4").SetActive(false);
            GameObject.Find("Mn_P_5").SetActive(false);
            GameObject.Find("Mn_P_6").SetActive(false);
            GameObject.Find("Mn_P_7").SetActive(false);
            GameObject.Find("Mn_P_8").SetActive(false);
            GameObject.Find("Mn_P_9").SetActive(false);
            GameObject.Find("Mn_P_10").SetActive(false);

            GameObject.Find("C_P_1").SetActive(false);
            GameObject.Find("C_P_2").SetActive(false);
            GameObject.Find("C_P_3").SetActive(false);
            GameObject.Find("C_P_4").SetActive(false);
            GameObject.Find("C_P_5").SetActive(false);
            GameObject.Find("C_P_6").SetActive(false);
            GameObject.Find("C_P_7").SetActive(false);
            GameObject.Find("C_P_8").SetActive(false);
            GameObject.Find("C_P_9").SetActive(false);
            GameObject.Find("C_P_10").SetActive(false);
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            // Flavour 3 keeps only the C_P set, which Empty_Jarr_Call_1 sends along the C_Path
            // paths. Each sprite name is passed to SetSprite exactly as spelled here.
            GameObject.Find("L_Jarr_1").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_2").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_3").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_4").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_5").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_6").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_7").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_8").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_9").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
            GameObject.Find("L_Jarr_10").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");

            GameObject.Find("Mn_P_1").SetActive(false);
            GameObject.Find("Mn_P_2").SetActive(false);
            GameObject.Find("Mn_P_3").SetActive(false);
            GameObject.Find("Mn_P_4").SetActive(false);
            GameObject.Find("Mn_P_5").SetActive(false);
            GameObject.Find("Mn_P_6").SetActive(false);
            GameObject.Find("Mn_P_7").SetActive(false);
            GameObject.Find("Mn_P_8").SetActive(false);
            GameObject.Find("Mn_P_9").SetActive(false);
            GameObject.Find("Mn_P_10").SetActive(false);

            GameObject.Find("L_P_1").SetActive(false);
            GameObject.Find("L_P_2").SetActive(false);
            GameObject.Find("L_P_3").SetActive(false);
            GameObject.Find("L_P_4").SetActive(false);
            GameObject.Find("L_P_5").SetActive(false);
            GameObject.Find("L_P_6").SetActive(false);
            GameObject.Find("L_P_7").SetActive(false);
            GameObject.Find("L_P_8").SetActive(false);
            GameObject.Find("L_P_9").SetActive(false);
            GameObject.Find("L_P_10").SetActive(false);
        }

        // The plunger stays unresponsive through the intro. Hand_Ind_Call is the only place in
        // this class that enables it, first when jar 1 arrives about 4.7 s after Start (3 s wait,
        // 0.5 s text exit, 0.2 s delay, 1 s jar move).
        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        // The coroutine is started by its string name, which must match the method exactly; a
        // coroutine started this way can also be stopped by that same name.
        StartCoroutine("Text_Back");
	}

    /// <summary>
    /// Waits, then sends the text off screen and hands control to the jar sequence. It is the only
    /// caller of Empty_Jarr_Call_1.
    /// </summary>
    IEnumerator Text_Back()
    {
        // The 3 s count starts at Start, so the text, which finishes entering at 0.7 s, stays in
        // place for about 2.3 s.
        yield return new WaitForSeconds(3f);

        // When the 0.5 s move ends, the oncomplete name is delivered to this object, so
        // Empty_Jarr_Call_1 runs about 3.5 s after Start. Renaming that method without changing
        // this string breaks the chain, and the same holds for every oncomplete string in this
        // class.
        iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x", 0.36f, "y", 7.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "Empty_Jarr_Call_1", "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Shows the hint hand at the plunger and pulses it, then re-enables the plunger. It is the
    /// oncomplete of every empty jar arriving, and of nothing else, so it runs once per jar.
    /// </summary>
    void Hand_Ind_Call()
    {
        // The hand's position is given in world coordinates. Each Jarr_N_Btn sends the hand to x
        // -10, and this call brings it back for every jar.
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -0.3293082f, "y", 0.6386167f, "time", 0.5f, "easetype", iTween.EaseType.linear, "delay", 0.0f));
        // The hand pulses between its current scale and 0.9 in x and y, repeating back and forth.
        // As with the text, speed rather than time sets how long each swing takes.
        iTween.ScaleTo(GameObject.Find("Hand_Ind"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "speed", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        // The plunger is re-enabled only after the jar has stopped at 6.35, so a press cannot fire
        // while a jar is still moving. A press runs whichever handler ActionUp currently names.
        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Starts the first empty jar and the whole ten-piece stream of the chosen flavour. The pieces
    /// are timed by fixed delays and do not wait for any press.
    /// </summary>
    void Empty_Jarr_Call_1()
    {
        // isLocal makes 6.35 a position relative to the jar's parent. With the 0.2 s delay and 1 s
        // time, the jar stops 1.2 s after this call and Hand_Ind_Call fires then.
        iTween.MoveTo(GameObject.Find("Emp_Jarr_1"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));

        // Only the flavour set left active in Start is looked up here; the other two sets were
        // deactivated and could not be found by name.
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            // A new piece starts every 2.5 s: piece n waits (n - 1) * 2.5 s, so piece 1 starts at
            // once and piece 10 at 22.5 s. At speed 2, each move's duration follows its path
            // length, so a path 5 units long takes 2.5 s.
            iTween.MoveTo(GameObject.Find("Mn_P_1"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_1"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 0f));
            iTween.MoveTo(GameObject.Find("Mn_P_2"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_2"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 2.5f));
            iTween.MoveTo(GameObject.Find("Mn_P_3"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_3"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 5f));
            iTween.MoveTo(GameObject.Find("Mn_P_4"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_4"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 7.5f));
            iTween.MoveTo(GameObject.Find("Mn_P_5"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_5"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 10f));
            iTween.MoveTo(GameObject.Find("Mn_P_6"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_6"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 12.5f));
            iTween.MoveTo(GameObject.Find("Mn_P_7"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_7"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 15f));
            iTween.MoveTo(GameObject.Find("Mn_P_8"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_8"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 17.5f));
            iTween.MoveTo(GameObject.Find("Mn_P_9"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_9"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 20f));
            iTween.MoveTo(GameObject.Find("Mn_P_10"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_10"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 22.5f));
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            // Uses the same 2.5 s stagger as the other flavours, with the L_P pieces on the L_Path
            // paths.
            iTween.MoveTo(GameObject.Find("L_P_1"), iTween.Hash("path", iTweenPath.GetPath("L_Path_1"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 0f));
            iTween.MoveTo(GameObject.Find("L_P_2"), iTween.Hash("path", iTweenPath.GetPath("L_Path_2"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 2.5f));
            iTween.MoveTo(GameObject.Find("L_P_3"), iTween.Hash("path", iTweenPath.GetPath("L_Path_3"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 5f));
            iTween.MoveTo(GameObject.Find("L_P_4"), iTween.Hash("path", iTweenPath.GetPath("L_Path_4"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 7.5f));
            iTween.MoveTo(GameObject.Find("L_P_5"), iTween.Hash("path", iTweenPath.GetPath("L_Path_5"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 10f));
            iTween.MoveTo(GameObject.Find("L_P_6"), iTween.Hash("path", iTweenPath.GetPath("L_Path_6"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 12.5f));
            iTween.MoveTo(GameObject.Find("L_P_7"), iTween.Hash("path", iTweenPath.GetPath("L_Path_7"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 15f));
            iTween.MoveTo(GameObject.Find("L_P_8"), iTween.Hash("path", iTweenPath.GetPath("L_Path_8"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 17.5f));
            iTween.MoveTo(GameObject.Find("L_P_9"), iTween.Hash("path", iTweenPath.GetPath("L_Path_9"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 20f));
            iTween.MoveTo(GameObject.Find("L_P_10"), iTween.Hash("path", iTweenPath.GetPath("L_Path_10"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 22.5f));
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            // Uses the same stagger for the C_P pieces on C_Path. iTweenPath.GetPath finds each
            // path by name, so a path renamed in the scene must be renamed here too.
            iTween.MoveTo(GameObject.Find("C_P_1"), iTween.Hash("path", iTweenPath.GetPath("C_Path_1"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 0f));
            iTween.MoveTo(GameObject.Find("C_P_2"), iTween.Hash("path", iTweenPath.GetPath("C_Path_2"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 2.5f));
            iTween.MoveTo(GameObject.Find("C_P_3"), iTween.Hash("path", iTweenPath.GetPath("C_Path_3"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 5f));
            iTween.MoveTo(GameObject.Find("C_P_4"), iTween.Hash("path", iTweenPath.GetPath("C_Path_4"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 7.5f));
            iTween.MoveTo(GameObject.Find("C_P_5"), iTween.Hash("path", iTweenPath.GetPath("C_Path_5"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 10f));
            iTween.MoveTo(GameObject.Find("C_P_6"), iTween.Hash("path", iTweenPath.GetPath("C_Path_6"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 12.5f));
            iTween.MoveTo(GameObject.Find("C_P_7"), iTween.Hash("path", iTweenPath.GetPath("C_Path_7"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 15f));
            iTween.MoveTo(GameObject.Find("C_P_8"), iTween.Hash("path", iTweenPath.GetPath("C_Path_8"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 17.5f));
            iTween.MoveTo(GameObject.Find("C_P_9"), iTween.Hash("path", iTweenPath.GetPath("C_Path_9"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 20f));
            iTween.MoveTo(GameObject.Find("C_P_10"), iTween.Hash("path", iTweenPath.GetPath("C_Path_10"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 22.5f));
        }

    }

    /// <summary>
    /// Handler for the first press, named by the plunger's ActionUp. It starts the down stroke and
    /// locks the plunger; Jarr_1_Btn_Back does the rest of jar 1's work when the stroke ends.
    /// </summary>
    void Jarr_1_Btn()
    {
        // Only x is given, so the hand keeps its y and slides to x -10 over 0.5 s.
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        // Down stroke: after a 0.2 s delay the rod moves to local y -0.75 in 0.5 s, so
        // Jarr_1_Btn_Back runs 0.7 s after the press.
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_1_Btn_Back", "oncompletetarget", gameObject));

        // The plunger is disabled at once because ActionUp still names this handler until
        // Jarr_1_Btn_Back runs. Without this, a second press during the stroke would call it
        // again.
        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        // Btn_S_2 plays on the press and Btn_S_1 on the return stroke, the same for all ten jars.
        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Runs at the bottom of the stroke. All of its steps start now but finish on their own timers:
    /// the rod is back up at 0.7 s, the filled jar is out by 1.5 s, R_Jarr_1 moves from 1 s on, and
    /// the next empty jar follows through the rod's oncomplete.
    /// </summary>
    void Jarr_1_Btn_Back()
    {
        // Return stroke to local y -0.18, taking 0.2 s delay plus 0.5 s. Its oncomplete starts jar
        // 2, so the next jar never arrives before the rod is back up.
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_2", "oncompletetarget", gameObject));

        // Fill_Jarr_1 takes the sprite of the selected flavour; for any other value it keeps its
        // current sprite.
        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_1").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_1").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_1").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        // The next press now goes to jar 2. ActionUp is set about 1.9 s before Hand_Ind_Call
        // re-enables the plunger, so the next press always reaches Jarr_2_Btn.
        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_2_Btn";

        // Local x 8 moves the filled jar past the 6.35 filling position. It starts after 0.5 s and
        // takes 1 s. It has no oncomplete: the plunger stays disabled until the next empty jar
        // arrives at about 1.9 s.
        iTween.MoveTo(GameObject.Find("Emp_Jarr_1"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        // R_Jarr_1 starts along R_J_Path_1 at 1 s, halfway through the filled jar's 0.5 s to 1.5 s
        // exit, and moves at 2 units per second.
        iTween.MoveTo(GameObject.Find("R_Jarr_1"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_1"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Reached from the oncomplete of Jarr_1_Btn_Back's return stroke, 0.7 s after that method ran;
    /// jar 2 then takes 0.2 s plus 1 s to arrive.
    /// </summary>
    void Empty_Jarr_Call_2()
    {
        // Uses the same target x of 6.35 as jar 1, so every empty jar stops at one filling
        // position before Hand_Ind_Call hands control back to the player.
        iTween.MoveTo(GameObject.Find("Emp_Jarr_2"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
         
    }

    /// <summary>
    /// Second press. Each Jarr_N_Btn runs the same stroke and differs only in the Jarr_N_Btn_Back
    /// name it chains to.
    /// </summary>
    void Jarr_2_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_2_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fills jar 2, names Jarr_3_Btn for the next press, sends Emp_Jarr_2 to local x 8 and R_Jarr_2
    /// along R_J_Path_2. The return stroke then calls Empty_Jarr_Call_3.
    /// </summary>
    void Jarr_2_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_3", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_2").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_2").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_2").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_3_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_2"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_2"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_2"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 3 arrives the same way. Each Empty_Jarr_Call_N from 2 to 10 is this one move with a
    /// different jar name.
    /// </summary>
    void Empty_Jarr_Call_3()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_3"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Third press; Jarr_3_Btn_Back follows 0.7 s later.
    /// </summary>
    void Jarr_3_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_3_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 3. ActionUp moves to Jarr_4_Btn, and the return stroke calls
    /// Empty_Jarr_Call_4.
    /// </summary>
    void Jarr_3_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_4", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_3").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_3").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_3").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_4_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_3"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_3"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_3"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 4 arrives 1.2 s after this call and then re-enables the plunger through Hand_Ind_Call.
    /// </summary>
    void Empty_Jarr_Call_4()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_4"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Fourth press; it chains to Jarr_4_Btn_Back.
    /// </summary>
    void Jarr_4_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_4_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 4. Emp_Jarr_4 exits to local x 8, R_Jarr_4 follows R_J_Path_4, and
    /// ActionUp moves to Jarr_5_Btn.
    /// </summary>
    void Jarr_4_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_5", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_4").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_4").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_4").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_5_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_4"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_4"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_4"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 5, the halfway point of the ten.
    /// </summary>
    void Empty_Jarr_Call_5()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_5"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Fifth press; it chains to Jarr_5_Btn_Back.
    /// </summary>
    void Jarr_5_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_5_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 5. The next press goes to Jarr_6_Btn, and the return stroke calls
    /// Empty_Jarr_Call_6.
    /// </summary>
    void Jarr_5_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_6", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_5").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_5").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_5").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_6_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_5"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_5"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_5"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 6 arrives at the same filling position.
    /// </summary>
    void Empty_Jarr_Call_6()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_6"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Sixth press; it chains to Jarr_6_Btn_Back.
    /// </summary>
    void Jarr_6_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_6_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 6, advancing ActionUp to Jarr_7_Btn and starting R_Jarr_6 on R_J_Path_6
    /// after 1 s.
    /// </summary>
    void Jarr_6_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_7", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_6").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_6").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_6").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_7_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_6"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_6"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_6"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 7 arrives at the same filling position.
    /// </summary>
    void Empty_Jarr_Call_7()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_7"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Seventh press; it chains to Jarr_7_Btn_Back.
    /// </summary>
    void Jarr_7_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_7_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 7. ActionUp moves to Jarr_8_Btn, and the return stroke calls
    /// Empty_Jarr_Call_8.
    /// </summary>
    void Jarr_7_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_8", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_7").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_7").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_7").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_8_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_7"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_7"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_7"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 8 arrives at the same filling position.
    /// </summary>
    void Empty_Jarr_Call_8()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_8"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Eighth press; it chains to Jarr_8_Btn_Back.
    /// </summary>
    void Jarr_8_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_8_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fill step for jar 8. ActionUp moves to Jarr_9_Btn, and R_Jarr_8 follows R_J_Path_8.
    /// </summary>
    void Jarr_8_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_9", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_8").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_8").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_8").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_9_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_8"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_8"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_8"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Jar 9 arrives at the same filling position.
    /// </summary>
    void Empty_Jarr_Call_9()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_9"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Ninth press; it chains to Jarr_9_Btn_Back.
    /// </summary>
    void Jarr_9_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_9_Btn_Back", "oncompletetarget" , gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();

    }

    /// <summary>
    /// Fill step for jar 9. ActionUp moves to Jarr_10_Btn, and the return stroke calls
    /// Empty_Jarr_Call_10.
    /// </summary>
    void Jarr_9_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Empty_Jarr_Call_10", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_9").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_9").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_9").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_10_Btn";

        iTween.MoveTo(GameObject.Find("Emp_Jarr_9"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        iTween.MoveTo(GameObject.Find("R_Jarr_9"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_9"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Last empty jar. Its arrival triggers the final Hand_Ind_Call, which enables the plunger for
    /// Jarr_10_Btn.
    /// </summary>
    void Empty_Jarr_Call_10()
    {
        iTween.MoveTo(GameObject.Find("Emp_Jarr_10"), iTween.Hash("x", 6.35f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Hand_Ind_Call", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Tenth press; same stroke, chaining to Jarr_10_Btn_Back.
    /// </summary>
    void Jarr_10_Btn()
    {
        iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Jarr_10_Btn_Back", "oncompletetarget", gameObject));

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Btn_S_2").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Ends the jar loop. The return stroke's oncomplete is Next_Btn_Call instead of an
    /// Empty_Jarr_Call, so the next button starts moving 0.7 s after this method runs.
    /// </summary>
    void Jarr_10_Btn_Back()
    {
        iTween.MoveTo(GameObject.Find("Rod_Presser"), iTween.Hash("x", 0f, "y", -0.18f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "Next_Btn_Call", "oncompletetarget", gameObject));

        if (GameManager.Instance.i_isFlavor_Select == 1)
        {
            GameObject.Find("Fill_Jarr_10").GetComponent<tk2dSprite>().SetSprite("mangos-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 2)
        {
            GameObject.Find("Fill_Jarr_10").GetComponent<tk2dSprite>().SetSprite("lemon-in-jar");
        }
        else if (GameManager.Instance.i_isFlavor_Select == 3)
        {
            GameObject.Find("Fill_Jarr_10").GetComponent<tk2dSprite>().SetSprite("cerrots-in-jar");
        }

        GameObject.Find("Rod_Presser").GetComponent<tk2dButton>().ActionUp = "Jarr_10_Btn";

        // Like those of jars 1 to 9, this exit tween has no oncomplete. No empty jar follows the
        // tenth, so Hand_Ind_Call does not run again and the plunger stays disabled from
        // Jarr_10_Btn on.
        iTween.MoveTo(GameObject.Find("Emp_Jarr_10"), iTween.Hash("x", 8f, "y", 0f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear, "delay", 0.5f));

        // The last filled jar leaves along R_J_Path_10, starting 1 s after the fill like the other
        // nine.
        iTween.MoveTo(GameObject.Find("R_Jarr_10"), iTween.Hash("path", iTweenPath.GetPath("R_J_Path_10"), "speed", 2f, "easetype", iTween.EaseType.linear, "delay", 1f));

        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Brings in and pulses the next button once the tenth return stroke has ended.
    /// </summary>
    void Next_Btn_Call()
    {
        // Uses world coordinates; the button arrives 0.7 s after this call (0.2 s delay plus 0.5 s
        // move).
        iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", -1.11f, "y", 1.38f, "time", 0.5f, "easetype", iTween.EaseType.linear, "delay", 0.2f));
        // Same ping-pong pulse as the hand, swinging toward 0.9 in x and y.
        iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "speed", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Leaves the scene: click sound, interstitial request and timer reset, then a 1.5 s wait
    /// before Scene8 loads.
    /// </summary>
    void Next_Btn_Fun()
    {
        GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();

        // Admob Interstitial Ad
        AdsHandler.Instance.ShowAdmobInterstitial();

        // Sets the shared GameManager.TimerObject to 60 before the scene change, so any later
        // reader of it sees 60.
        GameManager.Instance.TimerObject = 60f;

        // Loading is delayed in a coroutine instead of done here, so this method returns at once
        // and the click sound can play before the current scene is unloaded.
        StartCoroutine("Scene_8_Load");
    }

    IEnumerator Scene_8_Load()
    {
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 this load would never
        // happen.
        yield return new WaitForSeconds(1.5f);

        // Loads by scene name, so a scene named Scene8 has to be in the build settings.
        Application.LoadLevel("Scene8");
    }

	/// <summary>
	/// Checked every frame for the back key, which Unity reports on Android as KeyCode.Escape.
	/// </summary>
	void Update () {
        // GetKeyDown is true only on the frame the key is first pressed, not while it is held.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Goes to the previous scene in build order; for example, from build index 5 it loads
            // index 4, no matter which scene opened this one.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
