using UnityEngine;
[System.Serializable]
public class UpdateCheck : MonoBehaviour {

	/// <summary>
	/// Empty component with no fields and no behaviour.
	/// </summary>
	public UpdateCheck()
	{
	}
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	public virtual void Main()
	{
	}
}
