using UnityEngine;

/// <summary>
/// Start and Update are empty; attaching this component does nothing.
/// </summary>
public class Zeichnen : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
