/*
 * Lets the player drag a piece with the mouse and, when it is dragged into a fixed rectangle while
 * the matching GameManager group flag is on, plays a one-off crush sequence on it instead of
 * sending it back. OnMouseDown records the grab offset and stores the start position in the shared
 * GameManager.Instance.is_Old_Pos. OnMouseDrag moves the piece each frame and runs three zone
 * checks, one per group flag. OnMouseUp puts the piece back at the stored position. A crushed
 * piece has its Drag3 destroyed during the drag, so it never gets OnMouseUp and OnDestroy raises
 * the release instead; the cursor stays hidden from the press until whichever of these two release
 * paths runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// attribute makes sure a BoxCollider is added with the component. The collider's bounds decide
/// where the piece can be grabbed.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
    #region --- 1. Event Action ---
    /// <summary>
    /// Raised once per press, after the cursor is hidden and before the start position is recorded.
    /// A handler that reads GameManager.Instance.is_Old_Pos therefore still sees the value left by
    /// the previous press.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised every drag frame after the piece has moved to the cursor and before the crush zone is
    /// checked. Handlers see the new position but not any snap that a crush applies later in the
    /// same frame.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised on release, before the piece is put back at its stored start position; for a
    /// crushed piece, when its Drag3 is destroyed.
    /// </summary>
    public event Action ActionUpEvent;
    #endregion
    #region --- Key Value
    /// <summary>
    /// Only its z is read, as the screen depth passed to ScreenToWorldPoint. The same depth is used
    /// at press and during the drag, so the offset taken at press lines up with the points computed
    /// while dragging.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the piece's position and the cursor's world point at the moment of
    /// the press. Adding it back during the drag keeps the grip point under the cursor, so the
    /// piece does not jump to centre itself on the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// True from press to release, so that OnDestroy can tell a drag that gets no OnMouseUp.
    /// </summary>
    private bool isHeld;
    #endregion

    /// <summary>
    /// Starts a drag. It takes the grab offset, hides the cursor, marks the piece held, raises
    /// ActionDownEvent and records the start position that OnMouseUp later restores.
    /// </summary>
    void OnMouseDown()
    {

        // Example: with the piece at (1, 2, 0) and the cursor's world point at (1.5, 2.5, 0),
        // offset is (-0.5, -0.5, 0). Moving the cursor to (2, 3) later puts the piece at (1.5,
        // 2.5), so the grip stays the same.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

 
        // The cursor stays hidden for the whole drag and is shown again in OnMouseUp, or in
        // OnDestroy when the piece is crushed before it is released.
        Cursor.visible = false;
        // Set before anything can destroy the component during the drag. OnDestroy reads it to
        // decide whether a release still has to be raised.
        isHeld = true;
       
        // The null check skips the call when no handler is subscribed, because invoking an event
        // with no subscribers would throw.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // A single slot on GameManager.Instance that every Drag3 writes, so it holds the start of
        // whichever piece was pressed last. It stores localPosition, so the value is relative to
        // the parent the piece had at press time.
        GameManager.Instance.is_Old_Pos = this.transform.localPosition;
    }

    /// <summary>
    /// Runs each frame while the button stays held after a press on this piece. It follows the
    /// cursor, raises ActionMoveEvent, then runs three separate zone checks, one per group flag.
    /// Destroy takes effect only at the end of the frame, so the rest of this method still runs
    /// after a crush branch destroys this component.
    /// </summary>
    void OnMouseDrag()
    {

        // Uses the same depth as OnMouseDown so that the stored offset stays valid.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adds the grab offset back to the cursor's world point, giving the position that keeps
        // the original grip.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Sets the world position, whereas the start position is stored and restored as
        // localPosition.
        transform.position = curPosition;
        // Fires before the zone checks, so it is raised on the crush frame too.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // The crush zone is the open rectangle -1.88 < x < 0.35 and 2.0 < y < 3.23 in world units,
        // 2.23 wide and 1.23 tall. A piece lying exactly on an edge is outside it. The same
        // rectangle is tested again before the second and third groups.
        if (gameObject.transform.position.x > -1.88f)
        {
            if (gameObject.transform.position.x < 0.35f)
            {
                if (gameObject.transform.position.y > 2.0f)
                {
                    // All four nested bounds must hold before the group flag is even read.
                    if (gameObject.transform.position.y < 3.23f)
                    {
                        // The group gate is read from GameManager every frame. While it is true,
                        // every drag frame inside the zone replays the hand move, particles and
                        // sound below. This happens even when the piece's name matches none of the
                        // named branches, so such a piece is never crushed.
                        if (GameManager.Instance.b_isMango_0)
                        {
                            // Slides the object named Hand_Ind to x = -10 over 0.5 seconds,
                            // leaving its y and z unchanged.
                            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                            // Sorting order 1 changes where this renderer is drawn relative to the
                            // others in its sorting layer.
                            gameObject.GetComponent<Renderer>().sortingOrder = 1;
                            // GameObject.Find returns null when no active object has that name.
                            // Each scene object looked up here must therefore exist and be active,
                            // or the GetComponent call throws.
                            GameObject.Find("Particle_2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Crushed_Sound").GetComponent<AudioSource>().Play();
                            // Branches match on the exact object name. GameObject.Find inside the
                            // branch acts on the first active object with that name, which need
                            // not be this piece if several objects share the name.
                            if (this.gameObject.transform.name == "Mango_1")
                            {
                                // The snap point (-0.57, 2.964) lies inside the crush zone.
                                // Assigning a Vector2 to position sets z to 0, whatever depth the
                                // piece had before.
                                GameObject.Find("Mango_1").transform.position = new Vector2(-0.57f, 2.964f);
                                // After a 0.5 second hold the piece slides for 1 second from the
                                // snap point to (-0.7859771, 1.941835). That is about 0.216 left
                                // and 1.022 down, ending below the zone's lower edge at y = 2.0.
                                // The move finishes 1.5 seconds after the crush.
                                iTween.MoveTo(GameObject.Find("Mango_1"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                // Setting transform.parent keeps the world position, so the change
                                // of parent does not undo the snap just applied.
                                GameObject.Find("Mango_1").transform.parent = GameObject.Find("Bg").transform;

                                // Starts the linked object along its named iTweenPath at speed 2
                                // with no delay. The other mango branches wait 1 second and use
                                // speed 1.5.
                                iTween.MoveTo(GameObject.Find("Mn_P_1"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_1"),
                           "speed", 2f, "easetype", iTween.EaseType.linear));

                                // Sets this piece's flag on GameManager; nothing in this class
                                // reads it back.
                                GameManager.Instance.b_isMango_1 = true;
                                // Removes only this component; the GameObject stays and keeps its
                                // running tweens. Because the piece is still held, its OnDestroy
                                // raises ActionUpEvent and shows the cursor. OnMouseUp never runs
                                // for it, so the start position is not restored.
                                Destroy(GameObject.Find("Mango_1").GetComponent<Drag3>());
                            }

                            // Each name is tested with a separate if. An object has one name, so
                            // at most one branch runs per call.
                            if (this.gameObject.transform.name == "Mango_2")
                            {
                                GameObject.Find("Mango_2").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_2"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_2").transform.parent = GameObject.Find("Bg").transform;

                                // From Mango_2 on, the linked path object waits 1 second. It
                                // therefore starts halfway through the piece's 1 second slide,
                                // which itself begins after 0.5 seconds.
                                iTween.MoveTo(GameObject.Find("Mn_P_2"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_2"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_2 = true;
                                Destroy(GameObject.Find("Mango_2").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_3")
                            {
                                GameObject.Find("Mango_3").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_3"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_3").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_3"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_3"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_3 = true;
                                Destroy(GameObject.Find("Mango_3").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_4")
                            {
                                GameObject.Find("Mango_4").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_4"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_4").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_4"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_4"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_4 = true;

                                Destroy(GameObject.Find("Mango_4").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_5")
                            {
                                GameObject.Find("Mango_5").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_5"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_5").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_5"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_5"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_5 = true;
                                Destroy(GameObject.Find("Mango_5").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_6")
                            {
                                GameObject.Find("Mango_6").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_6"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_6").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_6"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_6"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_6 = true;
                                Destroy(GameObject.Find("Mango_6").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_7")
                            {
                                GameObject.Find("Mango_7").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_7"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_7").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_7"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_7"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_7 = true;
                                Destroy(GameObject.Find("Mango_7").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_8")
                            {
                                GameObject.Find("Mango_8").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_8"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_8").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_8"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_8"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_8 = true;
                                Destroy(GameObject.Find("Mango_8").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_9")
                            {
                                GameObject.Find("Mango_9").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_9"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_9").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_9"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_9"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                GameManager.Instance.b_isMango_9 = true;
                                Destroy(GameObject.Find("Mango_9").GetComponent<Drag3>());
                            }
                            if (this.gameObject.transform.name == "Mango_10")
                            {
                                GameObject.Find("Mango_10").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Mango_10"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Mango_10").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("Mn_P_10"), iTween.Hash("path", iTweenPath.GetPath("Mng_Path_10"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                // Here the component is destroyed before the flag is set. The
                                // order makes no difference within this frame, because Destroy
                                // only takes effect at the end of it.
                                Destroy(GameObject.Find("Mango_10").GetComponent<Drag3>());
                                GameManager.Instance.b_isMango_10 = true;
                            }
                        }


                    }
                }
            }
        }
        // The snap point (-0.57, 2.964) is itself inside this rectangle. A piece snapped by the
        // mango block earlier in this call is therefore still inside the zone here, and the
        // effects below also run if b_isLemon_0 is true.
        if (gameObject.transform.position.x > -1.88f)
        {
            if (gameObject.transform.position.x < 0.35f)
            {
                if (gameObject.transform.position.y > 2.0f)
                {
                    if (gameObject.transform.position.y < 3.23f)
                    {
                        // Runs the same sequence as the mango group, gated by b_isLemon_0 and
                        // acting on the Lemon_n pieces and their L_P_n objects along L_Path_n.
                        if (GameManager.Instance.b_isLemon_0)
                        {

                            gameObject.GetComponent<Renderer>().sortingOrder = 1;
                            GameObject.Find("Particle_2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Crushed_Sound").GetComponent<AudioSource>().Play();
                            // In this group the hand moves after the particles and sound start
                            // rather than before. All three start in the same frame, so the order
                            // has no visible effect.
                            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                            if (this.gameObject.transform.name == "Lemon_1")
                            {
                                GameObject.Find("Lemon_1").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_1"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_1").transform.parent = GameObject.Find("Bg").transform;

                                // Every lemon branch starts its path object after 1 second at
                                // speed 1.5.
                                iTween.MoveTo(GameObject.Find("L_P_1"), iTween.Hash("path", iTweenPath.GetPath("L_Path_1"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                // The deferred Destroy means the flag on the next line is still
                                // set in this same frame.
                                Destroy(GameObject.Find("Lemon_1").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_1 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_2")
                            {
                                GameObject.Find("Lemon_2").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_2"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_2").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_2"), iTween.Hash("path", iTweenPath.GetPath("L_Path_2"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_2").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_2 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_3")
                            {
                                GameObject.Find("Lemon_3").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_3"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_3").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_3"), iTween.Hash("path", iTweenPath.GetPath("L_Path_3"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_3").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_3 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_4")
                            {
                                GameObject.Find("Lemon_4").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_4"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_4").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_4"), iTween.Hash("path", iTweenPath.GetPath("L_Path_4"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_4").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_4 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_5")
                            {
                                GameObject.Find("Lemon_5").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_5"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_5").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_5"), iTween.Hash("path", iTweenPath.GetPath("L_Path_5"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_5").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_5 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_6")
                            {
                                GameObject.Find("Lemon_6").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_6"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_6").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_6"), iTween.Hash("path", iTweenPath.GetPath("L_Path_6"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_6").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_6 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_7")
                            {
                                GameObject.Find("Lemon_7").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_7"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_7").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_7"), iTween.Hash("path", iTweenPath.GetPath("L_Path_7"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_7").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_7 = true;
                            }

                            if (this.gameObject.transform.name == "Lemon_8")
                            {
                                GameObject.Find("Lemon_8").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_8"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_8").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_8"), iTween.Hash("path", iTweenPath.GetPath("L_Path_8"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_8").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_8 = true;
                            }
                            if (this.gameObject.transform.name == "Lemon_9")
                            {
                                GameObject.Find("Lemon_9").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_9"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_9").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_9"), iTween.Hash("path", iTweenPath.GetPath("L_Path_9"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_9").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_9 = true;
                            }

                            if (this.gameObject.transform.name == "Lemon_10")
                            {
                                GameObject.Find("Lemon_10").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Lemon_10"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Lemon_10").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("L_P_10"), iTween.Hash("path", iTweenPath.GetPath("L_Path_10"),
                           "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Lemon_10").GetComponent<Drag3>());
                                GameManager.Instance.b_isLemon_10 = true;
                            }
                        }

                    }
                }
            }
        }



        // Third check of the same rectangle. Both earlier blocks may already have run in this
        // call, so with several group flags on at once the hand tween, particles and sound can be
        // started up to three times in one frame.
        if (gameObject.transform.position.x > -1.88f)
        {
            if (gameObject.transform.position.x < 0.35f)
            {
                if (gameObject.transform.position.y > 2.0f)
                {
                    if (gameObject.transform.position.y < 3.23f)
                    {
                        // Gated by b_isCarrot_0, acting on the Carrot_n pieces and their C_P_n
                        // objects along C_Path_n.
                        if (GameManager.Instance.b_isCarrot_0)
                        {
                            iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                            gameObject.GetComponent<Renderer>().sortingOrder = 1;
                            GameObject.Find("Particle_2").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Crushed_Sound").GetComponent<AudioSource>().Play();
                            if (this.gameObject.transform.name == "Carrot_1")
                            {
                                GameObject.Find("Carrot_1").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_1"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_1").transform.parent = GameObject.Find("Bg").transform;

                                // Carrot path objects all wait 1 second and move at speed 1.5, the
                                // same as the lemons.
                                iTween.MoveTo(GameObject.Find("C_P_1"), iTween.Hash("path", iTweenPath.GetPath("C_Path_1"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Carrot_1").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_1 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_2")
                            {
                                GameObject.Find("Carrot_2").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_2"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_2").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_2"), iTween.Hash("path", iTweenPath.GetPath("C_Path_2"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Carrot_2").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_2 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_3")
                            {
                                GameObject.Find("Carrot_3").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_3"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_3").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_3"), iTween.Hash("path", iTweenPath.GetPath("C_Path_3"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Carrot_3").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_3 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_4")
                            {
                                GameObject.Find("Carrot_4").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_4"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_4").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_4"), iTween.Hash("path", iTweenPath.GetPath("C_Path_4"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_4").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_4 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_5")
                            {
                                GameObject.Find("Carrot_5").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_5"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_5").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_5"), iTween.Hash("path", iTweenPath.GetPath("C_Path_5"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_5").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_5 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_6")
                            {
                                GameObject.Find("Carrot_6").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_6"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_6").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_6"), iTween.Hash("path", iTweenPath.GetPath("C_Path_6"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_6").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_6 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_7")
                            {
                                GameObject.Find("Carrot_7").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_7"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_7").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_7"), iTween.Hash("path", iTweenPath.GetPath("C_Path_7"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_7").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_7 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_8")
                            {
                                GameObject.Find("Carrot_8").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_8"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_8").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_8"), iTween.Hash("path", iTweenPath.GetPath("C_Path_8"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));

                                Destroy(GameObject.Find("Carrot_8").GetComponent<Drag3>());

                                GameManager.Instance.b_isCarrot_8 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_9")
                            {
                                GameObject.Find("Carrot_9").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_9"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_9").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_9"), iTween.Hash("path", iTweenPath.GetPath("C_Path_9"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_9").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_9 = true;
                            }
                            if (this.gameObject.transform.name == "Carrot_10")
                            {
                                GameObject.Find("Carrot_10").transform.position = new Vector2(-0.57f, 2.964f);
                                iTween.MoveTo(GameObject.Find("Carrot_10"), iTween.Hash("x", -0.7859771f, "y", 1.941835f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));
                                GameObject.Find("Carrot_10").transform.parent = GameObject.Find("Bg").transform;

                                iTween.MoveTo(GameObject.Find("C_P_10"), iTween.Hash("path", iTweenPath.GetPath("C_Path_10"),
                                    "speed", 1.5f, "easetype", iTween.EaseType.linear, "delay", 1.0f));
                                Destroy(GameObject.Find("Carrot_10").GetComponent<Drag3>());


                                GameManager.Instance.b_isCarrot_10 = true;
                            }
                        }


                    }
                }
            }
        }
    }


    /// <summary>
    /// On release the cursor is shown again and the piece goes back to the stored start position.
    /// This only happens for pieces that still have this component, meaning those that were not
    /// crushed; for a crushed piece OnDestroy shows the cursor.
    /// </summary>
    void OnMouseUp()
    {
       
        // Unity calls OnMouseUp when the button is released even if the cursor has left the
        // collider. This means the cursor comes back even when the piece is released away from
        // where it sits.
        Cursor.visible = true;
        // Cleared before the handlers run. If a handler destroys this component, OnDestroy then
        // sees the piece as not held and does not raise ActionUpEvent a second time.
        isHeld = false;
       
        // Handlers run before the piece is moved back, so they can still read where it was
        // released.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Reads the shared slot, so it restores the position recorded by the most recent press of
        // any Drag3. Because the value is a localPosition, it is applied against the piece's
        // current parent.
        transform.localPosition = GameManager.Instance.is_Old_Pos;
    }

    /// <summary>
    /// A crushed piece loses this component mid-drag and gets no OnMouseUp, so the release is
    /// raised here. The piece is not put back.
    /// </summary>
    void OnDestroy()
    {
        // isHeld is still true only when the component is destroyed between press and release, for
        // example by a crush branch in OnMouseDrag. Destroying a piece that is not held raises
        // nothing.
        if (isHeld)
        {
            // Without this, a crushed piece would leave the cursor hidden, because OnMouseUp no
            // longer runs for it.
            Cursor.visible = true;
            if (ActionUpEvent != null)
            {
                // The piece is left wherever the crush tweens take it; is_Old_Pos is not applied
                // on this path.
                ActionUpEvent();
            }
        }
    }

    /// <summary>
    /// Coroutine that waits half a second, then plays the same particle system and sound that the
    /// crush branches start at once.
    /// </summary>
    IEnumerator Sound_Parti_start()
    {
        // WaitForSeconds counts scaled time, so the wait stretches or halts with Time.timeScale.
        yield return new WaitForSeconds(0.5f);
        // Both lookups go by name and throw if no active object with that name exists when the
        // wait ends.
        GameObject.Find("Particle_2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Crushed_Sound").GetComponent<AudioSource>().Play();
    }
}
