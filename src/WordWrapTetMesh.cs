/*
 * Only stores a text object, wrap point, text and a hyphen flag that defaults to true; it has no
 * runtime behavior.
 */
using UnityEngine;
[System.Serializable]
public class WordWrapTetMesh : MonoBehaviour {
	
	public GameObject textObject;
	public int wrapPoint;
	public string currentText;
	public bool hyphen;
	public WordWrapTetMesh()
	{
		hyphen = true;
	}
	public virtual void Main()
	{
	}
}
