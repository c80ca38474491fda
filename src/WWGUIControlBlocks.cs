using UnityEngine;

/// <summary>
/// The block that waits at the top: loadNextBlock keeps the last one it spawned here.
/// </summary>
public partial class WWGUIControl
{
	private Transform currentBlock;

	public Rigidbody GetCurrentBlock()
	{
		return currentBlock.rigidbody;
	}

	// Turns the waiting block about its z axis.
	public void RotateBlock(int degrees)
	{
		currentBlock.Rotate(0, 0, degrees);
	}
}
