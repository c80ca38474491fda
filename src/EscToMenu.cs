/*
 * Loads the Menus scene on any frame in which the Escape key is held down.
 */
using System;
using UnityEngine;

[Serializable]
public class EscToMenu : MonoBehaviour
{
	public EscToMenu()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Menus");
		}
	}

	public virtual void Main()
	{
	}
}
