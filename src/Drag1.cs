/*
 * Lets the player drag a fruit or vegetable with the mouse and, when it enters the bin area, snaps
 * it into a fixed slot under "Bin_Back" and records it on the GameManager singleton. Unity calls
 * OnMouseDown, then OnMouseDrag every frame while the button is held, then OnMouseUp. A press
 * stores the item's local position in GameManager.Instance.is_Old_Pos, and a release restores it,
 * so a drop outside the bin sends the item back. A snap destroys this component mid-drag, so
 * OnDestroy raises the release instead of OnMouseUp, and the item stays in the bin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The OnMouse callbacks below only fire for objects with a collider, so a BoxCollider is added
/// wherever this script goes.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour 
{
	#region Event
	/// <summary>
	/// Raised on press, on every drag frame, and on release or snap; each is null-checked, so
	/// having no subscriber is fine.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	#endregion

	/// <summary>
	/// Its z is the depth passed to every ScreenToWorldPoint call here; nothing in this class
	/// assigns it.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// The gap between the grab point and the object's origin, so the object does not jump to
	/// centre on the cursor.
	/// </summary>
	private Vector3 offset;
	// True from press to release, so that OnDestroy can tell a drag that gets no OnMouseUp.
	private bool isHeld;

	void OnMouseDown()
	{
		// Example: object at world (1, 2) and cursor mapping to (0.5, 2) gives offset (0.5, 0),
		// and each drag frame keeps that gap.
		offset = gameObject.transform.position - Camera.main
			.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor is hidden only between press and release; OnMouseUp shows it again, or
		// OnDestroy when the item is snapped into the bin before it is released.
		Cursor.visible = false;
		isHeld = true;
		if (ActionDownEvent != null) 
		{
			ActionDownEvent ();
		}
		// Stored in local space and in one shared slot, so only one item's start position is kept
		// at a time; it is written after the down handlers run.
		GameManager.Instance.is_Old_Pos = transform.localPosition;
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The new world position is the cursor point plus the grab offset.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;

		// Subscribers see the dragged position before any snap below moves the item.
		if (ActionMoveEvent != null) 
		{
			ActionMoveEvent ();
		}

		// The bin region is open on every side: (-3.5, 0.2) is inside, while (-2.75, 0.2) and
		// (-3.5, 0.81) are outside.
		if(gameObject.transform.position.x > -4.75f && gameObject.transform.position.x < -2.75f)
		{
			if(gameObject.transform.position.y > -0.15f && gameObject.transform.position.y < 0.81f)
			{
				// These three objects are looked up by name on each frame spent inside the region,
				// so they must exist and be active in the scene.
				GameObject.Find ("Particle_1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Parti_S_1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Btn_S_2").GetComponent<AudioSource> ().Play ();
				// Only the block whose name matches this object acts. Assigning a Vector2 to
				// position also sets z to 0.
				if (transform.name == "Mango_11") 
				{
					GameObject.Find ("Mango_11").transform.position = new Vector2 (-4.175077f, 0.4008429f);
					GameObject.Find ("Mango_11").transform.parent = GameObject.Find ("Bin_Back").transform;
					// Destroy removes only this component, and not until the end of the frame, so
					// the rest of this method still runs and OnDestroy follows with isHeld still
					// true.
					Destroy (GameObject.Find ("Mango_11").GetComponent<Drag1>());
					// This flag on GameManager marks the slot as filled.
					GameManager.Instance.b_isMango_1 = true;
				}
				if (transform.name == "Mango_12") 
				{
					GameObject.Find ("Mango_12").transform.position = new Vector2 (-3.304973f, 0.4217348f);
					GameObject.Find ("Mango_12").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Mango_12").GetComponent<Drag1>());
					GameManager.Instance.b_isMango_2 = true;
				}
				if (transform.name == "Mango_13") 
				{
					GameObject.Find ("Mango_13").transform.position = new Vector2 (-3.673617f, 0.3745509f);
					GameObject.Find ("Mango_13").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Mango_13").GetComponent<Drag1>());
					GameManager.Instance.b_isMango_3 = true;
				}
				if (transform.name == "Mango_14") 
				{
					GameObject.Find ("Mango_14").transform.position = new Vector2 (-3.811318f, 0.4869872f);
					GameObject.Find ("Mango_14").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Mango_14").GetComponent<Drag1>());
					GameManager.Instance.b_isMango_4 = true;
				}
				if (transform.name == "Mango_15") 
				{
					GameObject.Find ("Mango_15").transform.position = new Vector2 (-3.400651f, 0.4766444f);
					GameObject.Find ("Mango_15").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Mango_15").GetComponent<Drag1>());
					GameManager.Instance.b_isMango_5 = true;
				}

			}
		
		}
		// The same region test runs again for the lemon names, which reuse the mango x slots with
		// slightly higher y values.
		if(gameObject.transform.position.x > -4.75f && gameObject.transform.position.x < -2.75f)
		{
			if(gameObject.transform.position.y > -0.15f && gameObject.transform.position.y < 0.81f)
			{
				GameObject.Find ("Particle_1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Parti_S_1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Btn_S_2").GetComponent<AudioSource> ().Play ();
				if (transform.name == "Lemon_11") 
				{
					GameObject.Find ("Lemon_11").transform.position = new Vector2 (-4.175077f, 0.500294f);
					GameObject.Find ("Lemon_11").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Lemon_11").GetComponent<Drag1>());
					GameManager.Instance.b_isLemon_1 = true;
				}
				if (transform.name == "Lemon_12") 
				{
					GameObject.Find ("Lemon_12").transform.position = new Vector2 (-3.304973f, 0.5211858f);
					GameObject.Find ("Lemon_12").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Lemon_12").GetComponent<Drag1>());
					GameManager.Instance.b_isLemon_2 = true;
				}
				if (transform.name == "Lemon_13") 
				{
					GameObject.Find ("Lemon_13").transform.position = new Vector2 (-3.673617f, 0.474002f);
					GameObject.Find ("Lemon_13").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Lemon_13").GetComponent<Drag1>());
					GameManager.Instance.b_isLemon_3 = true;
				}
				if (transform.name == "Lemon_14") 
				{
					GameObject.Find ("Lemon_14").transform.position = new Vector2 (-3.811318f, 0.5864383f);
					GameObject.Find ("Lemon_14").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Lemon_14").GetComponent<Drag1>());
					GameManager.Instance.b_isLemon_4 = true;
				}
				if (transform.name == "Lemon_15") 
				{
					GameObject.Find ("Lemon_15").transform.position = new Vector2 (-3.400651f, 0.5760955f);
					GameObject.Find ("Lemon_15").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Lemon_15").GetComponent<Drag1>());
					GameManager.Instance.b_isLemon_5 = true;
				}

			}

		}
		if(gameObject.transform.position.x > -4.75f && gameObject.transform.position.x < -2.75f)
		{
			if(gameObject.transform.position.y > -0.15f && gameObject.transform.position.y < 0.81f)
			{
				GameObject.Find ("Particle_1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Parti_S_1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Btn_S_2").GetComponent<AudioSource> ().Play ();
				// Carrots 11 and 12 share the lemon slots, while 13 to 15 have their own.
				if (transform.name == "Carrot_11") 
				{
					GameObject.Find ("Carrot_11").transform.position = new Vector2 (-4.175077f, 0.500294f);
					GameObject.Find ("Carrot_11").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Carrot_11").GetComponent<Drag1>());
					GameManager.Instance.b_isCarrot_1 = true;
				}
				if (transform.name == "Carrot_12") 
				{
					GameObject.Find ("Carrot_12").transform.position = new Vector2 (-3.304973f, 0.5211858f);
					GameObject.Find ("Carrot_12").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Carrot_12").GetComponent<Drag1>());
					GameManager.Instance.b_isCarrot_2 = true;
				}
				if (transform.name == "Carrot_13") 
				{
					GameObject.Find ("Carrot_13").transform.position = new Vector2 (-3.926389f, 0.4822896f);
					GameObject.Find ("Carrot_13").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Carrot_13").GetComponent<Drag1>());
					GameManager.Instance.b_isCarrot_3 = true;
				}
				if (transform.name == "Carrot_14") 
				{
					GameObject.Find ("Carrot_14").transform.position = new Vector2 (-3.56269f, 0.4745558f);
					GameObject.Find ("Carrot_14").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Carrot_14").GetComponent<Drag1>());
					GameManager.Instance.b_isCarrot_4 = true;
				}
				if (transform.name == "Carrot_15") 
				{
					GameObject.Find ("Carrot_15").transform.position = new Vector2 (-3.719723f, 0.3481869f);
					GameObject.Find ("Carrot_15").transform.parent = GameObject.Find ("Bin_Back").transform;
					Destroy (GameObject.Find ("Carrot_15").GetComponent<Drag1>());
					GameManager.Instance.b_isCarrot_5 = true;
				}

			}

		}


	
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		isHeld = false;
		if (ActionUpEvent != null) 
		{
			ActionUpEvent ();
		}
		// Puts the item back where it was pressed. Because the position is local, it is measured
		// against the parent the item had then.
		transform.localPosition = GameManager.Instance.is_Old_Pos;
	}

	/// <summary>
	/// An item snapped into the bin loses this component mid-drag and gets no OnMouseUp, so the
	/// release is raised here. The item stays in the bin.
	/// </summary>
	void OnDestroy()
	{
		// Without this guard, destroying an item that was never being dragged, such as on scene
		// unload, would also show the cursor and raise the up event.
		if (isHeld)
		{
			Cursor.visible = true;
			if (ActionUpEvent != null) 
			{
				ActionUpEvent ();
			}
		}
	}

}
