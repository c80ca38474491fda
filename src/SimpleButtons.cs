/*
 * Draws bottom-corner buttons. Back always loads Menus. Skip appears when the ShowSkipStory pref
 * is "true" or after ShowskipBut; pressing it resets that pref to "false" and loads Tut1.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleButtons : MonoBehaviour
{	    
	public Font myFont;
	
	public int ButtonWidth;
	
	public int ButtonHeight;
	
	public Texture backpic;
	
    public bool showSkipButton;
    
    public string SkipButtonText;
    	
	public SimpleButtons()
	{
		SkipButtonText = "Skip";
	}
    
	public virtual void Start()
	{
	    // A first run only creates the key as "false", and showSkipButton keeps its serialized
	    // value.
	    if (!PlayerPrefs.HasKey("ShowSkipStory") )
        PlayerPrefs.SetString("ShowSkipStory", "false");
	    else
	    if (PlayerPrefs.GetString("ShowSkipStory")=="true")
	    showSkipButton = true;
	    else
	    showSkipButton = false;
	    
		// Buttons are a sixth of the screen wide and a fifth high, 10 px from the bottom and side
		// edges.
		ButtonWidth = Screen.width / 6;
		ButtonHeight = Screen.height / 5;
	}

	public virtual void OnGUI()
	{
    	GUI.skin.font = myFont;
    	
    	if (GUI.Button(new Rect(10, Screen.height - ButtonHeight - 10, ButtonWidth, ButtonHeight), backpic))
		{
			Application.LoadLevel("Menus");
		}
		
    	if (showSkipButton)
    	{
		    if (GUI.Button(new Rect(Screen.width - (ButtonWidth + 10), Screen.height - ButtonHeight - 10, ButtonWidth, ButtonHeight), SkipButtonText))
		    {
		        PlayerPrefs.SetString("ShowSkipStory", "false");
		        Application.LoadLevel("Tut1");
			}
		}
	}
    
	public virtual void ShowskipBut()
	{
	    showSkipButton = true;
	}
	
	public virtual void Main()
	{
	}
}
