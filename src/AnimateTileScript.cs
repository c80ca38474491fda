/*
 * Waits StartWaiteTime seconds after Start, then each physics step rescales the assigned
 * material's main texture in a slow cycle.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AnimateTileScript : MonoBehaviour
{
	public Material AnimatedTile;

	public bool AllowAnimation;

	public int StartWaiteTime;

	public AnimateTileScript()
	{
		StartWaiteTime = 3;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(StartWaiteTime);
		AllowAnimation = true;
	}

	public virtual void FixedUpdate()
	{
		if (AllowAnimation)
		{
			// Each axis swings between 0.7 and 1.1, with x and y a quarter cycle apart, so the
			// scale moves around a circle centred on (0.9, 0.9).
			float x = Mathf.Cos(Time.time) * 0.2f + 0.9f;
			float y = Mathf.Sin(Time.time) * 0.2f + 0.9f;
			AnimatedTile.mainTextureScale = new Vector2(x, y);
		}
	}

	public virtual void Main()
	{
	}
}
