/*
 * Runs a settings screen whose on-screen buttons change the tilt sensitivity in steps of 0.1. Each
 * change shows in TipText and goes at once to the four Test_P planks through
 * PlankTiltControl.SetSensitivty. The value lives in currentsen between presses and is stored in
 * the TiltSpeed pref only by SaveNExit, which then returns to Menus. Two side buttons push
 * PlayerBall left or right.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SettingsButtons : MonoBehaviour
{
	public string BLeftButtonText;
	
	public int ButtonWidth;
	
	public int ButtonHeight;
	
	public Texture RightButTexture;
	
	public Texture LeftButTexture;
	
	public Texture UpPict;
	
	public Texture downPict;
	
	public Texture savePict;
	
	public PhysicMaterial ballmat;
	
	public Material ballmatBounce;
	
	public Material ballmatNormal;
	
	public float currentsen;
	
	public bool showButtons;
	
	/// <summary>
	/// speedCap, rollspeed and basespeed feed AccRight and AccLeft. basespeed is divided as an int,
	/// so with the defaults basespeed/120 is 1 and basespeed/40 is 5.
	/// </summary>
	public int speedCap;
	
	public int rollspeed;

    public int basespeed;

	public SettingsButtons()
	{
		BLeftButtonText = "Accelerate";
		showButtons = true;
		speedCap = 45;
		rollspeed = 2;
		basespeed = 200;
	}

	public virtual void Start()
	{
		// Buttons are a sixth of the width by half the height, e.g. 1200×600 gives 200×300. With
		// no saved TiltSpeed, currentsen reads 0 and shows as 0.0, while PlankTiltControl keeps
		// its own default of 1 until a button sends a value.
		ButtonWidth = Screen.width / 6;
		ButtonHeight = Screen.height / 2;
		
		// update settings value
        currentsen = PlayerPrefs.GetFloat("TiltSpeed");
        
        // set Progress Text
        ((TextMesh)(GameObject.Find("TipText").GetComponent(typeof(TextMesh)))).text = "Sensitivity: " + currentsen.ToString("f1");
        
        // Moves TipText to y = 110, then x = 5, leaving z alone. Each axis is a separate read,
        // change and write, because position returns a copy.
        Vector3 tipPosition = GameObject.Find("TipText").transform.position;
        tipPosition.y = 110;
        GameObject.Find("TipText").transform.position = tipPosition;
        tipPosition = GameObject.Find("TipText").transform.position;
        tipPosition.x = 5;
        GameObject.Find("TipText").transform.position = tipPosition;
	}

	public virtual void OnGUI()
	{
		if (showButtons)
		{
	        // Up/down steps of 0.1; down stops at 0.1, as zero or less would freeze or invert the tilt.
	        if (GUI.Button(new Rect(Screen.width - ButtonWidth * 2 - 10, Screen.height - ButtonHeight / 2.1f, ButtonWidth, ButtonHeight / 2.1f), UpPict))
	        {
	            // Up has no upper bound. ToString("f1") rounds the label, so drift from repeated
	            // 0.1 steps does not show.
	            this.currentsen += 0.1f;
	            
	            // set Progress Text
                ((TextMesh)(GameObject.Find("TipText").GetComponent(typeof(TextMesh)))).text = "Sensitivity: " + currentsen.ToString("f1");
		        // Each plank is found by name and gets the value through SetSensitivty, so the
		        // tilt changes at once while the pref stays untouched.
		        GameObject.Find("Test_P_1").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
		        GameObject.Find("Test_P_2").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
		        GameObject.Find("Test_P_3").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
    		    GameObject.Find("Test_P_4").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
	        }
	        
	        if (GUI.Button(new Rect(ButtonWidth - 10, Screen.height - ButtonHeight / 2.1f, ButtonWidth, ButtonHeight / 2.1f), downPict))
	        {
	            this.currentsen = Math.Max(0.1f, this.currentsen - 0.1f);
	            
	            // set Progress Text
                ((TextMesh)(GameObject.Find("TipText").GetComponent(typeof(TextMesh)))).text = "Sensitivity: " + currentsen.ToString("f1");
		        GameObject.Find("Test_P_1").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
		        GameObject.Find("Test_P_2").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
		        GameObject.Find("Test_P_3").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
    		    GameObject.Find("Test_P_4").GetComponent("PlankTiltControl").SendMessage("SetSensitivty", this.currentsen);
	        }
	        
            // Save is centred at the bottom, ButtonHeight/2 wide (integer division) and
            // ButtonWidth/1.5 high, e.g. 150 × 133.3 at x = 525 on a 1200×600 screen.
            if (GUI.Button(new Rect((Screen.width - ButtonHeight / 2) / 2, Screen.height - ButtonWidth / 1.5f, ButtonHeight / 2, ButtonWidth / 1.5f), savePict))
			{
                StartCoroutine(SaveNExit());
            }
            
            
			if (GUI.Button(new Rect(Screen.width - ButtonWidth - 10, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), RightButTexture))
			{
                AccRight();
            }
            
			if (GUI.Button(new Rect(10, (Screen.height - ButtonHeight) / 2, ButtonWidth, ButtonHeight), LeftButTexture))
			{
                AccLeft();
            }
            
		}
	}

	/// <summary>
	/// PlankTiltControl reads the saved TiltSpeed in its Start. The scene change waits one second,
	/// and the buttons stay live during it.
	/// </summary>
	public virtual IEnumerator SaveNExit()
	{
	    // save Setting Value
	    PlayerPrefs.SetFloat("TiltSpeed", currentsen);
	    
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Menus");
	}

    // acc to the right
	public virtual void AccRight()
	{
    	// When the 3.3-unit sphere finds exactly one collider, x velocity drops by 1 × rollspeed =
    	// 2. Otherwise it drops by 5 × 2 = 10, but only while speed is at or below speedCap. Both
    	// cases then subtract 2 from y velocity, e.g. an x velocity of 3 becomes 1 or −7.
    	if (Physics.OverlapSphere(GameObject.Find("PlayerBall").transform.position, 3.3f).Length == 1)
            {
                // real acc
                Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.x = velocity.x - basespeed/120 * rollspeed;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
                
                // drop down bounce fk
                velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.y = velocity.y - 2;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
            }
            else
            {
                if (GameObject.Find("PlayerBall").rigidbody.velocity.magnitude > speedCap)
                return;
                
                // real acc
                Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.x = velocity.x - basespeed/40 * rollspeed;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
                
                // drop down bounce fk
                velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.y = velocity.y - 2;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
            }
	}


    // acc to left
	public virtual void AccLeft()
	{
	    // Same as AccRight, with the same amounts added to x instead, e.g. 3 becomes 5 or 13.
	    if (Physics.OverlapSphere(GameObject.Find("PlayerBall").transform.position, 3.3f).Length == 1)
            {
                // real acc
                Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.x = velocity.x + basespeed/120 * rollspeed;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
                
                // drop down bounce fk
                velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.y = velocity.y - 2;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
            }
            else
            {
                if (GameObject.Find("PlayerBall").rigidbody.velocity.magnitude > speedCap)
                return;
                
                // real acc
                Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.x = velocity.x + basespeed/40 * rollspeed;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
                
                // drop down bounce fk
                velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
                velocity.y = velocity.y - 2;
                GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
            }
	}
	
	public virtual void Main()
	{
	}
}
