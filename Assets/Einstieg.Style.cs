/*
 * Adds to Einstieg the GUIStyle that its OnGUI label is drawn with.
 */
using UnityEngine;

public partial class Einstieg : MonoBehaviour {
	public GUIStyle customGuiStyle;
}
