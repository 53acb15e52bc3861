/*
 * Lets the player drag an item with the mouse, and collects it into the Sack as soon as it is
 * dragged into a fixed rectangle. A press stores the grab offset, hides the cursor, raises
 * ActionDownEvent and records the item's local position in GameManager.Instance.is_Old_Pos. Each
 * drag frame moves the item under the cursor and raises ActionMoveEvent. If the item's new
 * position is inside the zone, GameManager's flag for its kind (Mango, Lemon or Carrot) is set and
 * its name matches a known item, it plays the effect and sound, parks the item under Sack at a
 * spot set for that name, removes its own Drag and sets that item's GameManager flag. Release, or
 * destruction while held (tracked by isHeld), shows the cursor and raises ActionUpEvent.
 */
using UnityEngine;
using System;

/// <summary>
/// The OnMouse callbacks below only fire on an object with a collider; RequireComponent makes Unity
/// add a BoxCollider when Drag is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	/// <summary>
	/// Raised with no arguments: Down on press, Move on every drag frame after the item has moved,
	/// Up on release or on destruction while held. Each call is null-checked, so with no
	/// subscribers nothing happens.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Only read in this class, never assigned, so its z stays 0 and that is the depth passed to
	/// ScreenToWorldPoint in both OnMouseDown and OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Item position minus the cursor's world point at press time; adding it back on each drag
	/// frame keeps the item at the point where it was grabbed instead of snapping its pivot to the
	/// cursor.
	/// </summary>
	private Vector3 offset;
	// True from press to release, so that OnDestroy can tell a drag that gets no OnMouseUp.
	private bool isHeld;

	void OnMouseDown()
	{
		// Example: item at (1, 0), cursor world point (0.8, 0.1) gives offset (0.2, -0.1); when
		// the cursor later maps to (1.0, 0.3), OnMouseDrag puts the item at (1.2, 0.2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor is hidden for the drag and shown again on release, or in OnDestroy when the
		// item is collected before it is released.
		Cursor.visible = false;
		isHeld = true;
		
		// The event fires before is_Old_Pos is written, so down handlers still see the value from
		// the previous press or release.
		if (ActionDownEvent != null)
			ActionDownEvent();
		// localPosition is in the current parent's space, not world space.
		GameManager.Instance.is_Old_Pos = transform.localPosition;
	}
	
	void OnMouseDrag()
	{
		// Uses the same depth as OnMouseDown, so the stored offset lines up with this frame's
		// cursor point.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		// The zone checks below read this new world position, so an item is collected on the first
		// frame it is dragged into the zone, without waiting for release.
		transform.position = curPosition;
		
		if (ActionMoveEvent != null)
			ActionMoveEvent();

		// Bounds are strict, x between 0 and 1.45 and y between -1.03 and 0.21; a point exactly on
		// an edge, such as x = 0, is outside. The same rectangle is tested for all three kinds.
		if (gameObject.transform.position.x > 0 && gameObject.transform.position.x < 1.45f)
        {
			// Both the kind's GameManager flag and the name prefix must hold: "Lemon_3" in the
			// zone while only b_isMango_0 is set fails here and also fails the lemon block, which
			// needs b_isLemon_0.
			if (gameObject.transform.position.y > -1.03f && gameObject.transform.position.y < 0.21f && GameManager.Instance.b_isMango_0 && gameObject.transform.name.StartsWith("Mango_"))
			{
				// Effect and sound play for an item of the active kind inside the zone, even when
				// its name matches none of the cases below. Particle_1, Parti_S_1 and Sack must
				// exist in the scene, or Find returns null and this throws.
				GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Parti_S_1").GetComponent<AudioSource>().Play();

				// The check uses this object's name, but the body acts on whatever GameObject.Find
				// returns for that name.
				if (gameObject.transform.name == "Mango_1")
				{
					// localPosition is set while the item still has its old parent; assigning
					// transform.parent afterwards keeps the world position, so these numbers are
					// read in the old parent's space. Swapping the two lines would read them in
					// Sack's space instead.
					GameObject.Find("Mango_1").transform.localPosition = new Vector2(3.44F, -1.62f);
					GameObject.Find("Mango_1").transform.parent = GameObject.Find("Sack").transform;
					// Destroy takes effect at the end of the frame, so the rest of this
					// OnMouseDrag still runs; the later blocks need other prefixes and do not
					// match. After that no mouse callback reaches this component, and OnDestroy,
					// seeing isHeld still true, shows the cursor and raises ActionUpEvent.
					Destroy(GameObject.Find("Mango_1").GetComponent<Drag>());
					GameManager.Instance.b_isMango_1 = true;
				}
				if (gameObject.transform.name == "Mango_2")
				{
					GameObject.Find("Mango_2").transform.localPosition = new Vector2(3.31f, -1.58f);
					GameObject.Find("Mango_2").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_2").GetComponent<Drag>());
					GameManager.Instance.b_isMango_2 = true;
				}
				if (gameObject.transform.name == "Mango_3")
				{
					GameObject.Find("Mango_3").transform.localPosition = new Vector2(3.31f, -1.58f);
					GameObject.Find("Mango_3").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_3").GetComponent<Drag>());
					GameManager.Instance.b_isMango_3 = true;
				}
				if (gameObject.transform.name == "Mango_4")
				{
					GameObject.Find("Mango_4").transform.localPosition = new Vector2(3.281f, -1.422f);
					GameObject.Find("Mango_4").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_4").GetComponent<Drag>());
					GameManager.Instance.b_isMango_4 = true;
				}
				if (gameObject.transform.name == "Mango_5")
				{
					GameObject.Find("Mango_5").transform.localPosition = new Vector2(3.587789f, -1.576928f);
					GameObject.Find("Mango_5").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_5").GetComponent<Drag>());
					GameManager.Instance.b_isMango_5 = true;
				}
				if (gameObject.transform.name == "Mango_6")
				{
					GameObject.Find("Mango_6").transform.localPosition = new Vector2(3.44f, -1.39f);
					GameObject.Find("Mango_6").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_6").GetComponent<Drag>());
					GameManager.Instance.b_isMango_6 = true;
				}
				if (gameObject.transform.name == "Mango_7")
				{
					GameObject.Find("Mango_7").transform.localPosition = new Vector2(3.61f, -1.37f);
					GameObject.Find("Mango_7").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_7").GetComponent<Drag>());
					GameManager.Instance.b_isMango_7 = true;
				}
				if (gameObject.transform.name == "Mango_8")
				{
					GameObject.Find("Mango_8").transform.localPosition = new Vector2(3.56f, -1.44f);
					GameObject.Find("Mango_8").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_8").GetComponent<Drag>());
					GameManager.Instance.b_isMango_8 = true;
				}
				if (gameObject.transform.name == "Mango_9")
				{
					GameObject.Find("Mango_9").transform.localPosition = new Vector2(3.199788f, -1.488245f);
					GameObject.Find("Mango_9").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_9").GetComponent<Drag>());
					GameManager.Instance.b_isMango_9 = true;
				}
				// Name comparisons are exact, so "Mango_10" does not also match the "Mango_1" case
				// above.
				if (gameObject.transform.name == "Mango_10")
				{
					GameObject.Find("Mango_10").transform.localPosition = new Vector2(3.360312f, -1.505079f);
					GameObject.Find("Mango_10").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Mango_10").GetComponent<Drag>());
					GameManager.Instance.b_isMango_10 = true;
				}
			}
		}

		// Separate ifs, not else-if: each kind's block checks its own flag and the item's name.
		if (gameObject.transform.position.x > 0 && gameObject.transform.position.x < 1.45f)
		{
			// Same steps as the Mango block, gated by b_isLemon_0 and the "Lemon_" prefix; the
			// parking spots sit at a smaller x, between about 0.1 and 0.52.
			if (gameObject.transform.position.y > -1.03f && gameObject.transform.position.y < 0.21f && GameManager.Instance.b_isLemon_0 && gameObject.transform.name.StartsWith("Lemon_"))
			{
				GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Parti_S_1").GetComponent<AudioSource>().Play();

				if (gameObject.transform.name == "Lemon_1")
				{
					GameObject.Find("Lemon_1").transform.localPosition = new Vector2(0.4963725f, -1.507921f);
					GameObject.Find("Lemon_1").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_1").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_1 = true;
				}
				if (gameObject.transform.name == "Lemon_2")
				{
					GameObject.Find("Lemon_2").transform.localPosition = new Vector2(0.2023912f, -1.530591f);
					GameObject.Find("Lemon_2").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_2").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_2 = true;
				}
				if (gameObject.transform.name == "Lemon_3")
				{
					GameObject.Find("Lemon_3").transform.localPosition = new Vector2(0.1204869f, -1.478949f);
					GameObject.Find("Lemon_3").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_3").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_3 = true;
				}
				if (gameObject.transform.name == "Lemon_4")
				{
					GameObject.Find("Lemon_4").transform.localPosition = new Vector2(0.2230095f, -1.334672f);
					GameObject.Find("Lemon_4").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_4").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_4 = true;
				}
				if (gameObject.transform.name == "Lemon_5")
				{
					GameObject.Find("Lemon_5").transform.localPosition = new Vector2(0.3880929f, -1.394549f);
					GameObject.Find("Lemon_5").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_5").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_5 = true;
				}
				if (gameObject.transform.name == "Lemon_6")
				{
					GameObject.Find("Lemon_6").transform.localPosition = new Vector2(0.52f, -1.39f);
					GameObject.Find("Lemon_6").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_6").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_6 = true;
				}
				if (gameObject.transform.name == "Lemon_7")
				{
					GameObject.Find("Lemon_7").transform.localPosition = new Vector2(0.3455776f, -1.564063f);
					GameObject.Find("Lemon_7").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_7").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_7 = true;
				}
				if (gameObject.transform.name == "Lemon_8")
				{
					GameObject.Find("Lemon_8").transform.localPosition = new Vector2(0.3655066f, -1.270568f);
					GameObject.Find("Lemon_8").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_8").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_8 = true;
				}
				if (gameObject.transform.name == "Lemon_9")
				{
					GameObject.Find("Lemon_9").transform.localPosition = new Vector2(0.5166163f, -1.244867f);
					GameObject.Find("Lemon_9").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_9").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_9 = true;
				}
				if (gameObject.transform.name == "Lemon_10")
				{
					GameObject.Find("Lemon_10").transform.localPosition = new Vector2(0.3073587f, -1.417879f);
					GameObject.Find("Lemon_10").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Lemon_10").GetComponent<Drag>());
					GameManager.Instance.b_isLemon_10 = true;
				}
			}
		}

		if (gameObject.transform.position.x > 0 && gameObject.transform.position.x < 1.45f)
		{
			// Same steps again for carrots under b_isCarrot_0; their parking spots have positive
			// y, unlike the other two kinds.
			if (gameObject.transform.position.y > -1.03f && gameObject.transform.position.y < 0.21f && GameManager.Instance.b_isCarrot_0 && gameObject.transform.name.StartsWith("Carrot_"))
			{
				GameObject.Find("Particle_1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Parti_S_1").GetComponent<AudioSource>().Play();

				if (gameObject.transform.name == "Carrot_1")
				{
					GameObject.Find("Carrot_1").transform.localPosition = new Vector2(3.453016f, 1.702394f);
					GameObject.Find("Carrot_1").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_1").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_1 = true;
				}
				if (gameObject.transform.name == "Carrot_2")
				{
					GameObject.Find("Carrot_2").transform.localPosition = new Vector2(3.262549f, 1.911074f);
					GameObject.Find("Carrot_2").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_2").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_2 = true;
				}
				if (gameObject.transform.name == "Carrot_3")
				{
					GameObject.Find("Carrot_3").transform.localPosition = new Vector2(3.142949f, 1.558937f);
					GameObject.Find("Carrot_3").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_3").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_3 = true;
				}
				if (gameObject.transform.name == "Carrot_4")
				{
					GameObject.Find("Carrot_4").transform.localPosition = new Vector2(3.428407f, 1.954892f);
					GameObject.Find("Carrot_4").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_4").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_4 = true;
				}
				if (gameObject.transform.name == "Carrot_5")
				{
					GameObject.Find("Carrot_5").transform.localPosition = new Vector2(3.143573f, 1.859753f);
					GameObject.Find("Carrot_5").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_5").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_5 = true;
				}
				if (gameObject.transform.name == "Carrot_6")
				{
					GameObject.Find("Carrot_6").transform.localPosition = new Vector2(3.242387f, 1.637934f);
					GameObject.Find("Carrot_6").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_6").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_6 = true;
				}
				if (gameObject.transform.name == "Carrot_7")
				{
					GameObject.Find("Carrot_7").transform.localPosition = new Vector2(3.572791f, 1.864594f);
					GameObject.Find("Carrot_7").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_7").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_7 = true;
				}
				if (gameObject.transform.name == "Carrot_8")
				{
					GameObject.Find("Carrot_8").transform.localPosition = new Vector2(3.017864f, 1.689894f);
					GameObject.Find("Carrot_8").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_8").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_8 = true;
				}
				if (gameObject.transform.name == "Carrot_9")
				{
					GameObject.Find("Carrot_9").transform.localPosition = new Vector2(3.343309f, 1.605756f);
					GameObject.Find("Carrot_9").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_9").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_9 = true;
				}
				if (gameObject.transform.name == "Carrot_10")
				{
					GameObject.Find("Carrot_10").transform.localPosition = new Vector2(2.97f, 1.62f);
					GameObject.Find("Carrot_10").transform.parent = GameObject.Find("Sack").transform;
					Destroy(GameObject.Find("Carrot_10").GetComponent<Drag>());
					GameManager.Instance.b_isCarrot_10 = true;
				}
			}
		}
	}
	
	/// <summary>
	/// After a collected item's Drag is destroyed mid-drag, this is no longer called for it; OnDestroy
	/// shows the cursor and raises the release instead.
	/// </summary>
	void OnMouseUp()
	{
		// Counterpart to hiding the cursor in OnMouseDown; clearing isHeld next keeps OnDestroy
		// from raising the release a second time.
		Cursor.visible = true;
		isHeld = false;

		if (ActionUpEvent != null)
			ActionUpEvent();
		
		// For an item released normally, is_Old_Pos ends up holding the drop position. A collected
		// item skips this, so the value from its press stays.
		GameManager.Instance.is_Old_Pos = transform.localPosition;
	}

	/// <summary>
	/// Runs when this component is removed, including the Destroy call in OnMouseDrag and the
	/// destruction of the whole object, for example when the scene unloads.
	/// </summary>
	void OnDestroy()
	{
		// Only a press without a matching release gets the cursor back and an Up event here; a
		// component destroyed while idle raises nothing.
		if (isHeld)
		{
			Cursor.visible = true;
			if (ActionUpEvent != null)
				ActionUpEvent();
		}
	}
}
