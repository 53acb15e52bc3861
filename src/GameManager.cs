/*
 * Keeps game-wide state in one lazily created plain object, not a MonoBehaviour, reached through
 * the static Instance property. The state is a flavor selection that starts at 3, a general check
 * flag, and eleven flags each for mango, lemon and carrot, numbered 0 to 10. It also holds a
 * stored position, a timer starting at 60, an ad-ready flag and a counter.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Events;
using UnityEngine.Networking;
public class GameManager
{

    /// <summary>
    /// Stays null until Instance is first read, then holds the one shared object for the rest of
    /// the program's run.
    /// </summary>
    private static GameManager instance;
    public int i_isFlavor_Select = 3;
    public bool check = false;
    public bool b_isMango_0 = false;
    public bool b_isMango_1 = false;
    public bool b_isMango_2 = false;
    public bool b_isMango_3 = false;
    public bool b_isMango_4 = false;
    public bool b_isMango_5 = false;
    public bool b_isMango_6 = false;
    public bool b_isMango_7 = false;
    public bool b_isMango_8 = false;
    public bool b_isMango_9 = false;
    public bool b_isMango_10 = false;

    public bool b_isLemon_0 = false;
    public bool b_isLemon_1 = false;
    public bool b_isLemon_2 = false;
    public bool b_isLemon_3 = false;
    public bool b_isLemon_4 = false;
    public bool b_isLemon_5 = false;
    public bool b_isLemon_6 = false;
    public bool b_isLemon_7 = false;
    public bool b_isLemon_8 = false;
    public bool b_isLemon_9 = false;
    public bool b_isLemon_10 = false;

    public bool b_isCarrot_0 = false;
    public bool b_isCarrot_1 = false;
    public bool b_isCarrot_2 = false;
    public bool b_isCarrot_3 = false;
    public bool b_isCarrot_4 = false;
    public bool b_isCarrot_5 = false;
    public bool b_isCarrot_6 = false;
    public bool b_isCarrot_7 = false;
    public bool b_isCarrot_8 = false;
    public bool b_isCarrot_9 = false;
    public bool b_isCarrot_10 = false;

    public Vector3 is_Old_Pos;
    public float TimerObject = 60f;
    public bool isAdReady = false;

    public int Counter=0;

    /// <summary>
    /// Being private, the constructor leaves Instance as the only way code outside the class can
    /// get an object.
    /// </summary>
    private GameManager()
    {
    }

    // Accessor for instance
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
