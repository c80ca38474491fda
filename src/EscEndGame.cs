using UnityEngine;

[System.Serializable]
public class EscEndGame : MonoBehaviour {
	
	/// <summary>
	/// Empty component with no fields and no behaviour.
	/// </summary>
	public EscEndGame()
	{
	}
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void Main()
	{
	}
}
