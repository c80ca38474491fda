/*
 * Drags this object across its local x and y axes by the first touch's movement.
 */
using UnityEngine;

	[System.Serializable]
public class TouchMove : MonoBehaviour
{

	public int speed = 300;
	
	public void Update ()
	{
		if (Input.touches.Length > 0) {
			Debug.Log ("Touch reg");
			if (Input.touches [0].phase == TouchPhase.Moved) {
				// The move is scaled by speed and frame time, so a 2-pixel delta at speed 300 and
				// 0.016 s moves about 9.6 units.
				float moveX = Input.touches[0].deltaPosition.x * speed * Time.deltaTime;
				float moveY = Input.touches[0].deltaPosition.y * speed * Time.deltaTime;
				transform.Translate(new Vector3(moveX, moveY, 0));

			}
		}
	}

}
