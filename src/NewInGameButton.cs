/*
 * Draws two in-game buttons at mid-height on the screen edges while showButtons is set. The right
 * one toggles PlayerBall between the ballmat physic material and none, and swaps the Ball renderer
 * material to match. The left one speeds the ball up along its current direction.
 */
using System;
using UnityEngine;

[Serializable]
public class NewInGameButton : MonoBehaviour
{
	public string BRightButtonText;
	
	public string BLeftButtonText;
	
	public int ButtonWidth;
	
	public int ButtonHeight;
	
	public PhysicMaterial ballmat;
	
	public Material ballmatBounce;
	
	public Material ballmatNormal;

    public bool showButtons;

	public NewInGameButton()
	{
		BRightButtonText = "Bounce";
		BLeftButtonText = "Accelerate";
		showButtons = true;
	}

	public virtual void Start()
	{
		BLeftButtonText = "Accelerate";
		// Each button is a sixth of the screen wide and half its height, e.g. 1200×600 gives
		// 200×300 at y = 150.
		ButtonWidth = Screen.width / 6;
		ButtonHeight = Screen.height / 2;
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
		if (showButtons)
		{
	        if (GUI.Button(new Rect(Screen.width - ButtonWidth - 10, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), BRightButtonText))
	        {
	            // The label doubles as the mode. Bounce means no bouncy material is set, and
	            // pressing switches the material and the label together.
	            if (BRightButtonText == "Bounce")
	            {                
	                GameObject.Find("PlayerBall").collider.material = ballmat;
                    
	                GameObject.Find("Ball").renderer.material = ballmatBounce;
	                
		   	        BRightButtonText = "Roll";
                }
	            else if (BRightButtonText == "Roll")
	            {
		   	        GameObject.Find("PlayerBall").collider.material = null;
	                GameObject.Find("Ball").renderer.material = ballmatNormal;
	                BRightButtonText = "Bounce";    
                }
	        }
        
            if (GUI.Button(new Rect(10, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), BLeftButtonText))
			{
                // Adds 7 to the speed without turning the ball, e.g. (3, 4, 0) at speed 5 becomes
                // speed 12. A ball at rest gets a zero normalized vector and stays still.
                GameObject.Find("PlayerBall").rigidbody.velocity = GameObject.Find("PlayerBall").rigidbody.velocity + GameObject.Find("PlayerBall").rigidbody.velocity.normalized*7;
            }
		}
	}
	
	public virtual void GravityOff()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
	}
	
	public virtual void Main()
	{
	}
}
