/*
 * Rolls this object about z each frame by the negated accelerometer y reading, in degrees.
 */
using UnityEngine;

[System.Serializable]
public class TestAcc : MonoBehaviour
{

	public int rotatefreedom = 20;

	public void Start ()
	{
	
	}
	
	public void Update ()
	{
		transform.Rotate(0,0,-Input.acceleration.y);
	}
}
