/*
 * Plays ImpactClip once through this object's audio source the first time it collides with an
 * object tagged ImpactTag, and ignores later hits for sound.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BlockImpact : MonoBehaviour {
	public AudioClip ImpactClip;
	public string ImpactTag;
	public int BaseImpactPoint;
	private bool scorecounted;
	private bool soundplayed;

	public BlockImpact()
	{
		BaseImpactPoint = 50;
	}
	
	public virtual void OnCollisionEnter(Collision collision)
{
	if((collision.transform.tag == ImpactTag))
		{
			if(scorecounted == false)
			{
				scorecounted = true; 
			}
			// soundplayed is never reset here, so the clip plays at most once for each instance of
			// this component.
			if(soundplayed == false)
			{
				StartCoroutine(playImpactSound());
				soundplayed = true;
			}
		}
	}
	
	public virtual IEnumerator playImpactSound()
	{
		audio.PlayOneShot(ImpactClip);
		yield return new WaitForSeconds(1f);
	}
	
	public virtual void Main()
	{
	}
}
