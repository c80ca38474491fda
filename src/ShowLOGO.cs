/*
 * Draws the LOGO texture for the first three seconds, with the Start coroutine clearing showLOGO.
 * It is centred at the top on screens up to 400 px high, and otherwise centred within the upper
 * 75%.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShowLOGO : MonoBehaviour
{
    public bool showLOGO;
    
    public Texture LOGO;
        
	public ShowLOGO()
	{
	}

	public virtual IEnumerator Start()
	{
	    showLOGO = true;
	    yield return new WaitForSeconds(3f);
	    showLOGO = false;
	}

	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		if (showLOGO)
			 if (Screen.height <= 400)
			 {
				  GUI.DrawTexture(new Rect((Screen.width-LOGO.width) / 2, 0, LOGO.width, LOGO.height), LOGO);
	            
		   }else
		   {
				  GUI.DrawTexture(new Rect((Screen.width-LOGO.width) / 2, (Screen.height*0.75f-LOGO.height) / 2, LOGO.width, LOGO.height), LOGO);
	        
		   }
	}
	
	public virtual void Main()
	{
	}
}
