/*
 * Once Launch sets Fired, steers this rigidbody toward mytarget. When it hits that target, it
 * kills most of its speed and points the main camera's SmoothFixFollow at the target with an x
 * offset for two seconds, then hands the camera back to this object.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class HomeTarget : MonoBehaviour {
	
	public float impactreduction;
	public float damping;
	public int speed;
	public Transform mytarget;
	public Vector3 AimVec;
	public bool Fired;
	public HomeTarget()
	{
		impactreduction = 0.99f;
		damping = 1f;
		speed = 5;
	}
	public virtual void Awake()
	{
		AimVec = mytarget.position - transform.position;
		AimVec.Normalize();
	}
	// Update is called once per frame
	public virtual void Update () {
		if(Fired)
		{
			AimVec = mytarget.position - transform.position;
			// AimVec is not normalized here, so the goal velocity grows with distance: 10 units
			// away at speed 5 gives 50. Lerp with t = 5 * 0.02 = 0.1 closes 10% of the gap per 50
			// fps frame.
			GetComponent<Rigidbody>().velocity = Vector3.Lerp(GetComponent<Rigidbody>().velocity, AimVec * speed, speed * Time.deltaTime);
		}
	}
	
	public virtual void Launch()
	{
		Debug.Log("Distance is: " + Vector3.Distance(transform.position, mytarget.position));
		Fired = true;
	}
	
	public virtual IEnumerator OnCollisionEnter(Collision collision)
	{
		if(collision.transform == mytarget)
		{
			Fired = false;
			// impactreduction 0.99 keeps 1% of each velocity component, so 20 becomes 0.2.
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*(1-impactreduction), GetComponent<Rigidbody>().velocity.y*(1-impactreduction), GetComponent<Rigidbody>().velocity.z*(1-impactreduction));
			SmoothFixFollow followSc = GameObject.Find("Main Camera").GetComponent(typeof(SmoothFixFollow)) as SmoothFixFollow;
			followSc.target = mytarget;
			followSc.xoffset = 15;
			// WaitForSeconds runs on scaled time, so at 0.99 the pause lasts slightly over 2 real
			// seconds.
			Time.timeScale = 0.99f;
			yield return new WaitForSeconds(2f);
			Time.timeScale = 1f;
			followSc.target = transform;
			followSc.xoffset = 0;
		}
	}
	
	public virtual void Main()
	{
	}
}
