/*
 * Drives the menus by touch. Each touch that begins skips the main camera's IntroCam animation to
 * its end, then raycasts from this camera and acts on the hit object's name or tag: it loads
 * scenes, plays the BGCube menu animation forwards or backwards, quits, or sets MSGText and
 * showMSG. OnGUI shows that message as a button that hides itself when tapped.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TouchButtonControls : MonoBehaviour {
	public Font myFont;
	public bool showMSG;
	public string MSGText;
	public TouchButtonControls()
	{
		MSGText = "Full version only";
	}
	// Use this for initialization
	public virtual void Start () {
		// Sets timeScale back to 1, so time runs at normal speed here whatever the previous scene
		// left it at.
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		foreach (Touch touch in Input.touches)
		{
			Ray ray = camera.ScreenPointToRay(touch.position);
			if(TouchPhase.Began == touch.phase)
			{
				// Setting the clip's time to its length jumps IntroCam to its last frame, so any
				// touch skips the intro.
				GameObject.Find("Main Camera").animation["IntroCam"].time = GameObject.Find("Main Camera").animation["IntroCam"].length;
				if(Physics.Raycast(ray, out hit))
				{
					// These are separate ifs, not else-ifs, so an object whose name and tag both
					// match runs both actions.
					if(hit.collider.gameObject.name == "TutorialButton")
					{
						Application.LoadLevel("TestLevel");
					}
					if(hit.collider.gameObject.name == "SettingButton")
					{
						Application.LoadLevel("Settings");
					}
					if(hit.collider.gameObject.name == "Tut1")
					{
						PlayerPrefs.SetString("ShowSkipStory", "true");
						Application.LoadLevel("Story");
					}
					if(hit.collider.gameObject.name == "StartButton")
					{
						// Rewind, speed 1 and time 0 play MenuCubeToLS forward from its start;
						// ToMenu below plays the same clip backward from its end with speed -1.
						GameObject.Find("BGCube").animation.Rewind("MenuCubeToLS");
						GameObject.Find("BGCube").animation["MenuCubeToLS"].speed = 1f;
						GameObject.Find("BGCube").animation["MenuCubeToLS"].time = 0f;
						GameObject.Find("BGCube").animation.Play();
					}
					if(hit.collider.gameObject.name == "ExitButton")
					{
						Application.Quit();
					}
					if(hit.collider.gameObject.name == "Ball")
					{
						Application.LoadLevel("Story");
					}
					if(hit.collider.gameObject.name == "ToMenu")
					{
						GameObject.Find("BGCube").animation["MenuCubeToLS"].speed = -1f;
						GameObject.Find("BGCube").animation["MenuCubeToLS"].time = GameObject.Find("BGCube").animation["MenuCubeToLS"].length;
						GameObject.Find("BGCube").animation.Play();
					}
					if(hit.collider.gameObject.name == "BackToMenu")
					{
						Application.LoadLevel("Menus");
					}
					if(hit.collider.gameObject.name == "slvl1")
					{
						// slvl1, slvl2 and slvl3 need 42, 84 and 123 stars. A missing TotalStar
						// key reads as 0. For example, with 50 stars slvl1 loads and slvl2 shows
						// "You only have: 50//84stars".
						if(PlayerPrefs.GetInt("TotalStar") < 42)
						{
							MSGText = "You only have: " + PlayerPrefs.GetInt("TotalStar") + "//42stars";
							showMSG = true;
						}
						else
						{
							Application.LoadLevel("slvl1");
						}
					}
					if(hit.collider.gameObject.name == "slvl2")
					{
						if(PlayerPrefs.GetInt("TotalStar") < 84)
						{
							MSGText = "You only have: " + PlayerPrefs.GetInt("TotalStar") + "//84stars";
							showMSG = true;
						}
						else
						{
							Application.LoadLevel("slvl2");
						}
					}
					if(hit.collider.gameObject.name == "slvl3")
					{
						if(PlayerPrefs.GetInt("TotalStar") < 123)
						{
							MSGText = "You only have: " + PlayerPrefs.GetInt("TotalStar") + "//123stars";
							showMSG = true;
						}
						else
						{
							Application.LoadLevel("slvl3");
						}
					}
					if(hit.collider.gameObject.tag == "AccLVL")
					{
						// AccLVL objects load the scene whose name equals the object's own name.
						Application.LoadLevel(hit.collider.gameObject.name);
					}
					if(hit.collider.gameObject.tag == "FullOnlyLVL")
					{
						MSGText = "Full Ver at GooglePlay";
						showMSG = true;
					}
					if(hit.collider.gameObject.tag == "LockedLVL")
					{
						MSGText = "This Level is Still Locked";
						showMSG = true;
					}
				}
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin.font = myFont;
		// The button starts 20% in and 30% down the screen and is 60% wide and 15% tall; tapping
		// it clears showMSG.
		if(showMSG && GUI.Button(new Rect(Screen.width * 0.2f,Screen.height * 0.3f,Screen.width * 0.6f,Screen.height * 0.15f),MSGText))
		{
			showMSG = false;
		}
		
	}
	
	/// <summary>
	/// Stops InsideRing's animation 2 seconds after it starts; like any IEnumerator, it only runs
	/// when started with StartCoroutine.
	/// </summary>
	public virtual IEnumerator WaitStopRing()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find("InsideRing").animation.Stop();
	}
	
	public virtual void LoadThis(string intext)
	{
		Application.LoadLevel(intext);
	}
	
	public virtual void Main()
	{
	}
}
