/*
 * Each physics step, this pulls any PlayerBall-tagged rigidbody within FieldRadius toward an
 * offset field centre. While the game master's InGameButtons shows Roll, it pushes the ball away
 * instead. It also wobbles the texture scale while the object is on screen.
 */
using System;
using UnityEngine;

[Serializable]
public class MagnetScript : MonoBehaviour
{
	public LayerMask MagnetLayer;
	
	public Vector3 FieldPosition;
	
	public float FieldRadius;
	
	public float FieldForce;
	
	public bool animateMat;
	
	public MagnetScript()
	{
	}

	public virtual void FixedUpdate()
	{
		Collider[] colArray= null;
		
		Rigidbody body = null;
		
		if (this.gameObject.renderer.isVisible)
			animateMat = true;
		else
			animateMat = false;
		
		colArray= Physics.OverlapSphere(transform.position, FieldRadius);
		
		foreach (Collider current in colArray)
		{
			body = current.rigidbody;
            
			if (body == null)
			{
				continue;
			}
			
			if (body.gameObject.tag == "PlayerBall")
			{
				// The negative force pulls toward transform.position + FieldPosition. With Roll
				// showing, the extra +2.5 × FieldForce leaves a net push of 1.5 × FieldForce, e.g.
				// FieldForce 10 gives −10 then +25.
				body.AddExplosionForce (FieldForce*-1, transform.position + FieldPosition, FieldRadius);
				if(((InGameButtons)(GameObject.Find("_GameMaster").GetComponent(typeof(InGameButtons)))).BounceButtonText=="Roll")
				body.AddExplosionForce (FieldForce*2.5f, transform.position + FieldPosition, FieldRadius);
			}
		}

		if (animateMat)
		{
			// Both scale components stay between 0.7 and 1.1, with x and y a quarter cycle apart.
			float x = Mathf.Cos(Time.time) * 0.2f + 0.9f;
			float y = Mathf.Sin(Time.time) * 0.2f + 0.9f;
			gameObject.renderer.material.mainTextureScale = new Vector2(x, y);
		}
	}
	
	public virtual void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.position, FieldRadius);
	}

	public virtual void touched()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
