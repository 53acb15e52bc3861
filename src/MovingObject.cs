/*
 * Slides this object from where it starts toward pointB, stops halfway, jumps back to the start
 * and repeats forever.
 */
using UnityEngine;
using System.Collections;

public class MovingObject : MonoBehaviour
{

	public Vector3 pointB;

	IEnumerator Start ()
	{
		Vector3 pointA = transform.position;

		// Infinite loop
		while (true)
		{
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, 10.0f));
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, 10.0f));
		}
	}


	IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		// With time 10, rate is 0.05, so i reaches 0.5, the halfway point, after about 10 seconds.
		float rate = (1.0f / time) * 0.5f;

		while (i < 0.5f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
