/*
 * Scrolls and wobbles a material's texture every frame once a start delay has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable()]
public class ScrollingTile : MonoBehaviour {
	public Material AnimatedTile;
	public float offsetX;
	public float offsetY;
	public bool AllowAnimation;
	public int StartWaiteTime;

	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds(StartWaiteTime);
		// Update leaves the texture untouched until this flag is set.
		AllowAnimation=true;

	}
	
	// Update is called once per frame
	public void Update () {

		if(AllowAnimation){
			offsetX += Time.deltaTime * 0.1f;
			// offsetY swings between -0.1 and 0.1; for example, offsetX 0 gives 0.1.
			offsetY =  Mathf.Cos(offsetX*10)/10;
			// Horizontal tiling therefore ranges from 2.8 to 3.2, while vertical tiling stays at
			// 3.
			AnimatedTile.mainTextureScale = new Vector2(3 + offsetY *2,3);
			AnimatedTile.mainTextureOffset = new Vector2(offsetX,offsetY);
			}
	}
}
