/*
 * Draws the in-level touch controls with IMGUI: a Bounce/Roll toggle that swaps the ball's physic
 * material and its look, and left and right buttons that change the ball's x velocity. GameScript
 * hides the controls when a level ends by sending hideTheButtons. Each push also subtracts 2 from
 * y. Its size depends on whether anything other than a single collider lies within 3.3 units of
 * the ball, and the larger push is refused above speedCap.
 */
using System;
using UnityEngine;

[Serializable]
public class InGameButtons : MonoBehaviour
{
	public Font myFont;

	public Texture RightButTexture;

	public Texture LeftButTexture;

	public string BRightButtonText;

	public string BLeftButtonText;

	public string BounceButtonText;

	/// <summary>
	/// Start sets this to 2, together with basespeed 200 and speedCap 45, so any values set in the
	/// inspector for these three fields are replaced.
	/// </summary>
	public int rollspeed;

	public int ButtonWidth;

	public int ButtonHeight;

	public PhysicMaterial ballmat;

	public Material ballmatBounce;

	public Material ballmatNormal;

	public bool showButtons;

	public int basespeed;

	public int speedCap;

	public InGameButtons()
	{
		BRightButtonText = "Right";
		BLeftButtonText = "Left";
		BounceButtonText = "Bounce";
		showButtons = true;
	}

	public virtual void Start()
	{
		speedCap = 45;
		rollspeed = 2;
		basespeed = 200;
		BLeftButtonText = "Left";
		BRightButtonText = "Right";
		// Each button is a sixth of the screen width and a quarter of its height, fixed at Start.
		ButtonWidth = Screen.width / 6;
		ButtonHeight = Screen.height / 4;
	}

	public virtual void hideTheButtons()
	{
		showButtons = false;
	}

	public virtual void showTheButtons()
	{
		showButtons = true;
	}

	public virtual void OnGUI()
	{
		GUI.skin.font = myFont;
		if (showButtons)
		{
			if (GUI.Button(new Rect(Screen.width - ButtonWidth * 1.5f - 10f, Screen.height - ButtonHeight - 20, ButtonWidth, ButtonHeight), BounceButtonText))
			{
				// The label doubles as the toggle state, so changing the label texts elsewhere
				// would break the switch between the two modes.
				if (BounceButtonText == "Bounce")
				{
					GameObject.Find("PlayerBall").collider.material = ballmat;
					GameObject.Find("Ball").renderer.material = ballmatBounce;
					BounceButtonText = "Roll";
				}
				else if (BounceButtonText == "Roll")
				{
					// Clearing the material returns the collider to the physics engine's default
					// material.
					GameObject.Find("PlayerBall").collider.material = null;
					GameObject.Find("Ball").renderer.material = ballmatNormal;
					BounceButtonText = "Bounce";
				}
			}
			// The right and left buttons sit at mid-height, 10 pixels in from each edge.
			if (GUI.Button(new Rect(Screen.width - ButtonWidth - 10, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), RightButTexture))
			{
				AccRight();
			}
			if (GUI.Button(new Rect(10f, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), LeftButTexture))
			{
				AccLeft();
			}
		}
	}

	public virtual void GravityOff()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
	}

	public virtual void AccRight()
	{
		// When the 3.3-radius sphere overlaps exactly one collider, the ball is alone, and the
		// smaller push is used with no speed cap.
		if (Physics.OverlapSphere(GameObject.Find("PlayerBall").transform.position, 3.3f).Length == 1)
		{
			Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			// Integer division applies here: 200 / 120 is 1, times rollspeed 2 gives a push of 2,
			// whereas the branch below gives 200 / 40 = 5, times 2, or 10.
			velocity.x = velocity.x - basespeed / 120 * rollspeed;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
			velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.y = velocity.y - 2f;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		}
		else
		{
			// When other colliders are near, pushes are refused once the speed exceeds speedCap
			// (45).
			if (!(GameObject.Find("PlayerBall").rigidbody.velocity.magnitude <= speedCap))
			{
				return;
			}
			Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.x = velocity.x - basespeed / 40 * rollspeed;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
			velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.y = velocity.y - 2f;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		}
	}

	/// <summary>
	/// Mirrors AccRight with the x change added, so this button pushes toward positive x.
	/// </summary>
	public virtual void AccLeft()
	{
		if (Physics.OverlapSphere(GameObject.Find("PlayerBall").transform.position, 3.3f).Length == 1)
		{
			Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.x = velocity.x + basespeed / 120 * rollspeed;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
			velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.y = velocity.y - 2f;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		}
		else
		{
			if (!(GameObject.Find("PlayerBall").rigidbody.velocity.magnitude <= speedCap))
			{
				return;
			}
			Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.x = velocity.x + basespeed / 40 * rollspeed;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
			velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
			velocity.y = velocity.y - 2f;
			GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		}
	}

	public virtual void Main()
	{
	}
}
