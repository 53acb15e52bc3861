/*
 * Makes an item follow the mouse while it is pressed and dragged, raising press, move and release
 * events, and puts it back where it was pressed when it is released. On each drag frame the item's
 * world position is tested against one rectangular zone. If the GameManager flag for the item's
 * kind (Mango, Lemon or Carrot) is set, the item is snapped into the zone, reparented under Bg and
 * tweened off to the left. It is also marked taken in GameManager and loses this component. The
 * press position is kept in one GameManager slot shared by every item, so release restores
 * whatever the last press recorded. OnDestroy closes out a drag that ends with the item being
 * taken.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so
/// without the BoxCollider none of the methods below would ever run.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
	/// <summary>
	/// Raised once per press, after the cursor is hidden and before the press position is recorded.
	/// </summary>
	public event Action ActionDownEvent;
	/// <summary>
	/// Raised on every drag frame after the item has moved and before the zone test, so a handler
	/// sees the new position; on the frame an item is taken, it runs before the snap.
	/// </summary>
	public event Action ActionMoveEvent;
	/// <summary>
	/// Raised on release, before the item is put back at its recorded position; for a taken item,
	/// when its Drag2 is destroyed.
	/// </summary>
	public event Action ActionUpEvent;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; OnMouseDown and OnMouseDrag
	/// use the same depth, which keeps the stored offset consistent between them.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the item and the cursor at press time, added back on each drag frame
	/// so the item keeps its grip point instead of jumping to the cursor. Example: item at x 2 and
	/// cursor at x 1.5 give an offset of 0.5; with the cursor later at x 3, the item goes to x 3.5.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// True from press to release, so that OnDestroy can tell a drag that gets no OnMouseUp.
	/// </summary>
	private bool isHeld;

	/// <summary>
	/// Steps run in this order: offset, cursor, held flag, event, then the recorded position.
	/// ActionDownEvent handlers run before the position is recorded, so any move they make to the
	/// item becomes the place it returns to on release.
	/// </summary>
	void OnMouseDown()
	{
		//撮Jの位置-ドラッグしたポジション
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));	

		// The cursor stays hidden for the whole drag and is shown again in OnMouseUp, or in
		// OnDestroy when the item is taken before it is released.
		Cursor.visible = false;
		// Set only here and cleared only in OnMouseUp, so it is true exactly while a press on this
		// item has had no release.
		isHeld = true;

		if (ActionDownEvent != null) { ActionDownEvent.Invoke(); }

		// This single slot is shared by every Drag2, so each press overwrites it and OnMouseUp
		// restores from it. It holds a localPosition, which only means the same place while the
		// parent is unchanged; only taken items are reparented, and they never reach OnMouseUp.
		GameManager.Instance.is_Old_Pos = transform.localPosition;
	}

	/// <summary>
	/// Called on each frame the button stays down after a press on this item. It moves the item
	/// under the cursor, then runs the same zone test three times, once per kind; only the block
	/// whose name prefix matches can act.
	/// </summary>
	void OnMouseDrag()
	{
		var mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Uses the same depth as OnMouseDown, plus the stored offset.
		var position = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
		transform.position = position;

		if (ActionMoveEvent != null) { ActionMoveEvent.Invoke(); }

		// Zone test on the world position, with every bound strict: x between -4.76 and -1.73, y
		// between 0 and 1.06. Example: (-3, 0.5) is inside, while (-1.73, 0.5) is not, because
		// equality fails.
		if (transform.position.x > -4.76f)
		{
			if (transform.position.x < -1.73f)
			{
				if (transform.position.y > 0f)
				{
					if (transform.position.y < 1.06f)
					{
						// The hand tween, particle and sound below run for an item of this kind
						// inside the zone while this flag is set. An item of another kind neither
						// triggers them nor is taken.
						if (GameManager.Instance.b_isMango_0 == true && transform.name.StartsWith("Mango_"))
						{
							// Slides the object named Hand_Ind to x -10 over half a second; only x
							// is given, so its other axes are left as they are.
							iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));

							// Particle and sound play once for a taken item. An item with the
							// prefix whose name is none of the ten checked below keeps its Drag2,
							// so it gets these effects on each drag frame inside the zone without
							// being taken.
							GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();

							// Each of the ten exact name checks below performs the same steps for
							// one item, so at most one of them matches.
							if (transform.name == "Mango_1")
							{
								// Snaps the item to (-2.62, 0.9), a point inside the zone; the
								// Vector2 converts to a Vector3 with z set to 0.
								GameObject.Find("Mango_1").transform.position = new Vector2(-2.62f, 0.9f);
								// After a 0.5 second delay, the same length as the hand's slide,
								// the item moves to (-10, 0.9) over one second.
								iTween.MoveTo(GameObject.Find("Mango_1"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								// Assigning parent keeps the world position, so the item stays at
								// the snap point as it becomes a child of Bg.
								GameObject.Find("Mango_1").transform.parent = GameObject.Find("Bg").transform;

								// Destroy takes effect at the end of the frame, so the rest of
								// this call still runs. After that, no OnMouseDrag sets the
								// position against the tween and no OnMouseUp puts the item back;
								// OnDestroy raises the release instead.
								Destroy(GameObject.Find("Mango_1").GetComponent<Drag2>());

								// Marks this item as taken in GameManager; nothing in this code
								// resets the flag.
								GameManager.Instance.b_isMango_1 = true;
							}
							if (transform.name == "Mango_2")
							{
								GameObject.Find("Mango_2").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_2"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_2").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_2").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_2 = true;
							}
							if (transform.name == "Mango_3")
							{
								GameObject.Find("Mango_3").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_3"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_3").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_3").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_3 = true;
							}
							if (transform.name == "Mango_4")
							{
								GameObject.Find("Mango_4").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_4"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_4").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_4").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_4 = true;
							}
							if (transform.name == "Mango_5")
							{
								GameObject.Find("Mango_5").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_5"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_5").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_5").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_5 = true;
							}
							if (transform.name == "Mango_6")
							{
								GameObject.Find("Mango_6").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_6"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_6").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_6").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_6 = true;
							}
							if (transform.name == "Mango_7")
							{
								GameObject.Find("Mango_7").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_7"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_7").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_7").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_7 = true;
							}
							if (transform.name == "Mango_8")
							{
								GameObject.Find("Mango_8").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_8"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_8").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_8").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_8 = true;
							}
							if (transform.name == "Mango_9")
							{
								GameObject.Find("Mango_9").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_9"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_9").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_9").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_9 = true;
							}
							if (transform.name == "Mango_10")
							{
								GameObject.Find("Mango_10").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Mango_10"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Mango_10").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Mango_10").GetComponent<Drag2>());

								GameManager.Instance.b_isMango_10 = true;
							}
						}
					}
				}
			}
		}

		// Second test of the same zone, for the Lemon kind. If a Mango was taken above, its
		// position is now the snap point, but the prefix test keeps that item out of this block.
		if (transform.position.x > -4.76f)
		{
			if (transform.position.x < -1.73f)
			{
				if (transform.position.y > 0f)
				{
					if (transform.position.y < 1.06f) 
					{
						// Gated by b_isLemon_0, which this code only reads; the snap point and
						// tween targets are the same as for Mango.
						if (GameManager.Instance.b_isLemon_0 == true && transform.name.StartsWith("Lemon_"))
						{
							iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();	
							GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();

							// Same steps as for the Mango items, setting the matching b_isLemon
							// flag.
							if (transform.name == "Lemon_1")
							{
								GameObject.Find("Lemon_1").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_1"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_1").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_1").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_1 = true;
							}
							if (transform.name == "Lemon_2")
							{
								GameObject.Find("Lemon_2").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_2"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_2").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_2").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_2 = true;
							}
							if (transform.name == "Lemon_3")
							{
								GameObject.Find("Lemon_3").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_3"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_3").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_3").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_3 = true;
							}
							if (transform.name == "Lemon_4")
							{
								GameObject.Find("Lemon_4").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_4"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_4").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_4").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_4 = true;
							}
							if (transform.name == "Lemon_5")
							{
								GameObject.Find("Lemon_5").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_5"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_5").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_5").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_5 = true;
							}
							if (transform.name == "Lemon_6")
							{
								GameObject.Find("Lemon_6").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_6"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_6").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_6").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_6 = true;
							}
							if (transform.name == "Lemon_7")
							{
								GameObject.Find("Lemon_7").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_7"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_7").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_7").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_7 = true;
							}
							if (transform.name == "Lemon_8")
							{
								GameObject.Find("Lemon_8").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_8"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_8").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_8").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_8 = true;
							}
							if (transform.name == "Lemon_9")
							{
								GameObject.Find("Lemon_9").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_9"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_9").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_9").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_9 = true;
							}
							if (transform.name == "Lemon_10")
							{
								GameObject.Find("Lemon_10").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Lemon_10"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Lemon_10").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Lemon_10").GetComponent<Drag2>());

								GameManager.Instance.b_isLemon_10 = true;
							}
						}
					}
				}
			}
		}

		//ンジン
		if (transform.position.x > -4.76f)
		{
			// Third test of the same zone, for the Carrot kind.
			if (transform.position.x < -1.73f)
			{
				if (transform.position.y > 0f)
				{
					if (transform.position.y < 1.06f) 
					{
						// Gated by b_isCarrot_0, which this code only reads, together with the
						// Carrot_ prefix.
						if (GameManager.Instance.b_isCarrot_0 == true && transform.name.StartsWith("Carrot_"))
						{
							iTween.MoveTo(GameObject.Find("Hand_Ind"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.linear));
							GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("Btn_S_1").GetComponent<AudioSource>().Play();

							// Same steps as for the other kinds, setting the matching b_isCarrot
							// flag.
							if (transform.name == "Carrot_1")
							{
								GameObject.Find("Carrot_1").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_1"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear,"delay",0.5f));

								GameObject.Find("Carrot_1").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_1").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_1 = true;
							}
							if (transform.name == "Carrot_2")
							{
								GameObject.Find("Carrot_2").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_2"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_2").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_2").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_2 = true;
							}
							if (transform.name == "Carrot_3")
							{
								GameObject.Find("Carrot_3").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_3"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_3").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_3").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_3 = true;
							}
							if (transform.name == "Carrot_4")
							{
								GameObject.Find("Carrot_4").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_4"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_4").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_4").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_4 = true;
							}
							if (transform.name == "Carrot_5")
							{
								GameObject.Find("Carrot_5").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_5"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_5").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_5").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_5 = true;
							}
							if (transform.name == "Carrot_6")
							{
								GameObject.Find("Carrot_6").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_6"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_6").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_6").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_6 = true;
							}
							if (transform.name == "Carrot_7")
							{
								GameObject.Find("Carrot_7").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_7"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_7").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_7").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_7 = true;
							}
							if (transform.name == "Carrot_8")
							{
								GameObject.Find("Carrot_8").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_8"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_8").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_8").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_8 = true;
							}
							if (transform.name == "Carrot_9")
							{
								GameObject.Find("Carrot_9").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_9"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_9").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_9").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_9 = true;
							}
							if (transform.name == "Carrot_10")
							{
								GameObject.Find("Carrot_10").transform.position = new Vector2(-2.62f, 0.9f);
								iTween.MoveTo(GameObject.Find("Carrot_10"), iTween.Hash("x", -10f, "y", 0.9f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.5f));

								GameObject.Find("Carrot_10").transform.parent = GameObject.Find("Bg").transform;

								Destroy(GameObject.Find("Carrot_10").GetComponent<Drag2>());

								GameManager.Instance.b_isCarrot_10 = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs when a press that began on this item is released while the item still has this
	/// component.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		// Cleared so that destroying this component after the release does not raise ActionUpEvent
		// a second time from OnDestroy.
		isHeld = false;

		if (ActionUpEvent != null) { ActionUpEvent.Invoke(); }

		// Every release returns the item to the localPosition recorded at the last press, wherever
		// it was dropped. Example: pressed at (1, 2, 0) and dropped at (-3, 0.5), it goes back to
		// (1, 2, 0).
		transform.localPosition = GameManager.Instance.is_Old_Pos;
	}

	/// <summary>
	/// A taken item loses this component mid-drag and gets no OnMouseUp, so the cursor is shown and
	/// the release raised here. The item is not put back.
	/// </summary>
	void OnDestroy()
	{
		// False after a normal release or when no press ever happened, so removing the component
		// then raises nothing.
		if (isHeld)
		{
			Cursor.visible = true;
			if (ActionUpEvent != null) { ActionUpEvent.Invoke(); }
		}
	}
}
