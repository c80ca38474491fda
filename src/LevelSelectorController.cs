/*
 * Sets up one level tile from saved progress, all once in Start. It writes LevelName into the
 * LevelText child, retags the tile as unlocked when its access flag is 1, picks a material from
 * the tag and star count, and reveals up to three star children.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelectorController : MonoBehaviour
{
	public Material AcessMat;
	
	public Material FullStarMat;
	
	public string LevelName;
	
	public LevelSelectorController()
	{
		LevelName = "Lvl Name";
	}

	public virtual void Start()
	{
		((TextMesh)this.gameObject.transform.FindChild("LevelText").GetComponent(typeof(TextMesh))).text = LevelName;
		// Keys are the object's name plus a suffix, so each tile needs its own name. A tile tagged
		// FullOnlyLVL keeps that tag even when the flag is set.
		if (PlayerPrefs.GetInt(gameObject.name+"Acc") == 1)
		{
            if(gameObject.tag!="FullOnlyLVL") 
            gameObject.tag = "AccLVL";
	    }
		
        if (gameObject.tag == "AccLVL" && PlayerPrefs.GetInt(gameObject.name + "Stars") == 3)
            gameObject.renderer.material = FullStarMat;
        else if (gameObject.tag == "AccLVL")
            gameObject.renderer.material = AcessMat;
        
        // show starts
		if (PlayerPrefs.GetInt(gameObject.name + "Stars") == 1)
		this.gameObject.transform.FindChild("star1").renderer.enabled = true;
		
		// A count of 0, a missing key (read as 0) or any value above 3 leaves every star hidden.
		if (PlayerPrefs.GetInt(gameObject.name + "Stars") == 2)
		{
			this.gameObject.transform.FindChild("star1").renderer.enabled = true;
			this.gameObject.transform.FindChild("star2").renderer.enabled = true;
		}

        if (PlayerPrefs.GetInt(gameObject.name + "Stars") == 3)
		{
			this.gameObject.transform.FindChild("star1").renderer.enabled = true;
			this.gameObject.transform.FindChild("star2").renderer.enabled = true;
		    this.gameObject.transform.FindChild("star3").renderer.enabled = true;
		}
	}

	public virtual void Update()
	{
	}

    public virtual void Main()
	{
	}
}
