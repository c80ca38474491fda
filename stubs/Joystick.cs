// Stand-in for the on-screen touch joystick of the engine's standard assets (not here): position
// follows the held touch's offset from where it began, each axis within -1..1.
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
	private const float reach = 50f;

	private Vector2 start;

	public Vector2 position;

	public void Update()
	{
		if (Input.touchCount == 0 || Input.touches[0].phase == TouchPhase.Ended)
		{
			position = Vector2.zero;
			return;
		}
		Touch touch = Input.touches[0];
		if (touch.phase == TouchPhase.Began)
			start = touch.position;
		Vector2 offset = touch.position - start;
		position = new Vector2(Math.Clamp(offset.x / reach, -1, 1), Math.Clamp(offset.y / reach, -1, 1));
	}

	public void Disable()
	{
		position = Vector2.zero;
		enabled = false;
	}
}
