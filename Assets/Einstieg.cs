/*
 * Shows a full-screen start text drawn with customGuiStyle, and loads the scene named Wueste when
 * W is pressed.
 */
using UnityEngine;

[System.Serializable]
public partial class Einstieg : MonoBehaviour {

	public void Start () {
	}
	public void OnGUI () {
		// The label spans the whole screen and is redrawn on every OnGUI call.
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "This is an early and decently unfinished version of \"deserted\".\n\n" +
		 "Depending on your constructive feedback, it will be updated here, so come back regularily.\n\n" +
		 "You can toggle the custom-made 3D SBS mode by pressing F12. Use F5 - F10 to adjust your 3D-Experience.\n\n" +
		 "Use F1 to show/hide debug information\n\n\n" +
		 "As always, the goal is to explore and feel.\n\nPress F for fullscreen\n\n" + 
		 "Press W to continue."
		 , customGuiStyle);
	}
	
	public void Update () {
		// GetKeyDown fires only in the frame the key goes down, so the scene loads once.
		if (Input.GetKeyDown("w")) {
		Application.LoadLevel("Wueste");
		}
	}
}
