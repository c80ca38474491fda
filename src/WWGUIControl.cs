/*
 * Draws on-screen controls for placing blocks. One button drops the waiting piece by turning on
 * its gravity and spawns the next one. Another button cycles the piece type through Square,
 * RightL, LeftL, Plank and back, replacing the waiting piece. Two arrow buttons rotate the piece
 * by 90 degrees either way. The type is kept as a string that OnGUI changes and the loadNextBlock
 * coroutine switches on to pick a prefab.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class WWGUIControl : MonoBehaviour
{
	public int  ButtonWidth = 100;
	public int  ButtonHeight = 50;
	public string ButtonText = "Drop Block";
	public bool showButton = true;

	public int  RotationButtonWidth = 100;
	public int  RotationButtonHeight = 50;

	// Place Blocks at top middle
	public Transform CubePrefab;
	public Transform BallPrefab;
	public Transform PlankPrefab;
	public Transform RightLPrefab;
	public Transform LeftLPrefab;

	/// <summary>
	/// Only Square, RightL, LeftL and Plank are used, and any other value makes loadNextBlock spawn
	/// the cube.
	/// </summary>
	private string CurrentBlockType = string.Empty;


	public void Awake()
	{
		// This is set before the first spawn so the first piece is a cube.
		CurrentBlockType = "Square";
		StartCoroutine(loadNextBlock());
	}
	
	public void  OnGUI() {
		if (showButton) {
			// Make a button that can drop the current block into the scene
			if (GUI.Button(new Rect(Screen.width - (ButtonWidth + 30 + (RotationButtonWidth / 2)), Screen.height - (ButtonHeight + 20), ButtonWidth, ButtonHeight), ButtonText)) {
				// Enabling gravity lets the waiting piece fall, and its replacement is spawned
				// straight away.
				GetCurrentBlock().useGravity = true;
				StartCoroutine(loadNextBlock());
			}


			// With the default sizes on a 1920 by 1080 screen, this button sits at x
			// 1920-(100+30+50)=1740 and y 1080-(50+40+100)=890, above the drop button at y 1010.
			if (GUI.Button(new Rect(Screen.width - (ButtonWidth + 30 + (RotationButtonWidth / 2)), Screen.height - (ButtonHeight + 40 + (RotationButtonHeight * 2)), ButtonWidth, ButtonHeight), CurrentBlockType)) {
				Debug.Log(GetCurrentBlock());

				switch (CurrentBlockType)
				{
				case "Square":
					CurrentBlockType = "RightL";
					Destroy(GetCurrentBlock().gameObject);
					StartCoroutine(loadNextBlock());
					break;
				case "RightL":
					CurrentBlockType = "LeftL";
					Destroy(GetCurrentBlock().gameObject);
					StartCoroutine(loadNextBlock());
					break;
				case "LeftL":
					CurrentBlockType = "Plank";
					Destroy(GetCurrentBlock().gameObject);
					StartCoroutine(loadNextBlock());
					break;
				case "Plank":
					CurrentBlockType = "Square";
					Destroy(GetCurrentBlock().gameObject);
					StartCoroutine(loadNextBlock());
					break;
				}
			}
		}

		// Rotate Left button
			if (GUI.Button(new Rect(Screen.width - (RotationButtonWidth + 20), Screen.height - (RotationButtonHeight + 30 + ButtonHeight), RotationButtonWidth, RotationButtonHeight), ">")) {
				// The ">" button passes -90 and the "<" button passes +90, and both are drawn even
				// when showButton is false.
				RotateBlock(-90);
			}	
		
			// Rotate Right button
			if (GUI.Button(new Rect(Screen.width - ((RotationButtonWidth * 2) + 40), Screen.height - (RotationButtonHeight + 30 + ButtonHeight), RotationButtonWidth, RotationButtonHeight), "<")) {
				RotateBlock(90);
			}
	}


	public System.Collections.IEnumerator loadNextBlock(){
		Transform curBlock;
		switch (CurrentBlockType)
		{
		case "Square":
			curBlock = CubePrefab;
			break;
		case "RightL":
			curBlock = RightLPrefab;
			break;
		case "LeftL":
			curBlock = LeftLPrefab;
			break;
		case "Plank":
			curBlock = PlankPrefab;
			break;
		default:
			curBlock = CubePrefab;
			break;
		}

		// Each piece appears at x 25 and z 0, 30 units above the camera's current height, so it
		// follows the camera as it is moved.
		currentBlock = (Transform)Instantiate(curBlock, new Vector3(25, Camera.main.transform.position.y + 30, 0), new Quaternion());
		
		// The wait comes after the spawn and nothing is yielded on it, so it holds back no caller.
		yield return new WaitForSeconds(1.0f);
	}
}
