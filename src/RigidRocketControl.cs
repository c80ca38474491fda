using UnityEngine;
[System.Serializable]
public class RigidRocketControl : MonoBehaviour {
	
	public float speed;
	public Joystick moveJoystick;
	private Vector3 moveDirection;
	public RigidRocketControl()
	{
		speed = 0.2f;
		moveDirection = Vector3.zero;
	}
	
	// Use this for initialization
	public virtual void Start () {
	
	}

	/// <summary>
	/// Disabling the script stops FixedUpdate, so no further movement is applied.
	/// </summary>
	public virtual void OnEndGame()
	{
		//Clear the movejoystick
		moveJoystick.Disable();
		//Disable the script		
		enabled = false;
	} 
	
	/// <summary>
	/// Keyboard axes and joystick add together. At full input and speed 0.2, the body moves 0.2
	/// units per physics step.
	/// </summary>
	public virtual void FixedUpdate () {
		//Update the position according to the input
		moveDirection = new Vector3(Input.GetAxis("Horizontal") + moveJoystick.position.x, 0, Input.GetAxis("Vertical") + moveJoystick.position.y);
		moveDirection *= speed; 
		Vector3 newPosition = rigidbody.position + moveDirection;
		rigidbody.MovePosition(newPosition);
	}

	public virtual void Main()
	{
	}
}
