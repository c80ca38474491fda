/*
 * Makes the object wander. LerpCube picks a random target near the current position and sets
 * waiting for moveDelay seconds, and FixedUpdate eases the object toward that target meanwhile.
 * Once waiting clears, the next step picks a new target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RandomMovement : MonoBehaviour
{
    public bool waiting;

    public Vector3 randomPosition;

    public float moveDelay;
	
	public float speed;
	
	public int xmoveLRange;
	
	public int xmoveURange;
	
	public int ymoveLRange;
	
	public int ymoveURange;
	
	public int zmoveLRange;
	
	public int zmoveURange;
	
	public RandomMovement()
	{
		moveDelay = 5f;
		speed = 0.2f;
		xmoveLRange = 10;
		xmoveURange = 10;
		ymoveLRange = 10;
		ymoveURange = 10;
		zmoveLRange = 50;
		zmoveURange = 50;
	}

	public virtual void FixedUpdate()
	{
		// Each eased step covers Time.deltaTime × speed of the remaining distance, e.g. 0.02 × 0.2
		// = 0.4%, so movement slows near the target.
		if (!waiting)
			this.SendMessage("LerpCube");
		else
			this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, randomPosition, Time.deltaTime*speed);
	}

	public virtual IEnumerator LerpCube()
	{
		// Targets lie in a box around where the object is now, e.g. from the origin with defaults:
		// x and y in −10..10 and z in −50..50.
		randomPosition = new Vector3(UnityEngine.Random.Range(this.gameObject.transform.position.x - xmoveLRange, this.gameObject.transform.position.x + xmoveURange), UnityEngine.Random.Range(this.gameObject.transform.position.y - ymoveLRange, this.gameObject.transform.position.y + ymoveURange), UnityEngine.Random.Range(this.gameObject.transform.position.z - zmoveLRange, this.gameObject.transform.position.z + zmoveURange));
		waiting = true;
		yield return new WaitForSeconds(moveDelay);
		waiting = false;
	}
	
	public virtual void Main()
	{
	}
}
