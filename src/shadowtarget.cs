/*
 * Copies the chosen axes of a target's world position onto this object each frame and leaves the
 * other axes as they were.
 */
using UnityEngine;

[System.Serializable]
public class shadowtarget : MonoBehaviour {
	public Transform target;
	
	public bool shadowX = true;
	public bool shadowY = true;
	public bool shadowZ = true;
	

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

		// Each enabled axis writes the whole position, so the later checks read the value just
		// set, and with all three enabled the object matches the target exactly.
		if (shadowX == true) {
			gameObject.transform.position = new Vector3(target.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);	
		}
		if (shadowY == true) {
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, target.transform.position.y, gameObject.transform.position.z);		
		}
		
		if (shadowZ == true) {
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, target.transform.position.z);			
		}
	}
}
