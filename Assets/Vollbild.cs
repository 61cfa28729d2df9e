/*
 * Switches between fullscreen and windowed mode each time the F key goes down.
 */
using UnityEngine;

[System.Serializable]
public class Vollbild : MonoBehaviour {

	public void Start () {

	}
	
	public void Update () {
		if (Input.GetKeyDown("f")) {
		Screen.fullScreen = !Screen.fullScreen;
		}
	}
}
