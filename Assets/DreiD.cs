/*
 * Drives a stereo camera pair: each frame both cameras get the same off-center perspective
 * projection, and held function keys shift them along world x, turn them opposite ways about the
 * up axis, or grow and shrink the frustum. F12 switches between the single Mitte camera and the
 * pair, F1 hides the on-screen readout, and Escape quits.
 */
using UnityEngine;

public class DreiD : MonoBehaviour {
	public Camera Rechts;
	public Camera Links;  
	public Camera Mitte;

	/// <summary>
	/// Net rotation applied to Rechts, with Links turned the opposite way; F5 and F6 first rotate
	/// both back by it before moving them.
	/// </summary>
	float drehung;
	float left=-0.2f; float right =0.2f; float top=0.2f; float bottom=-0.2f;
	bool zeigen=true;

	/// <summary>
	/// Runs after Update, so frustum changes from this frame's key presses reach both projections
	/// before rendering.
	/// </summary>
	void LateUpdate() {
		Rechts.projectionMatrix = PerspectiveOffCenter(left, right, bottom , top , 0.3f , 1000);
		
		Links.projectionMatrix = PerspectiveOffCenter(left, right, bottom, top , 0.3f , 1000);
	}
	
	/// <summary>
	/// Builds an OpenGL-style frustum matrix from the near-plane bounds; e = -1 copies -z into w
	/// for the perspective divide. With bounds ±0.356 by ±0.2 and near 0.3, x ≈ 0.844, y = 1.5, and
	/// a = b = 0 because the bounds are symmetric.
	/// </summary>
	static Matrix4x4 PerspectiveOffCenter(float left, float right, float bottom, float top, float near, float far) {
		float x = 2.0F * near / (right - left);
		float y = 2.0F * near / (top - bottom);
		float a = (right + left) / (right - left);
		float b = (top + bottom) / (top - bottom);
		float c = -(far + near) / (far - near);
		float d = -(2.0F * far * near) / (far - near);
		float e = -1.0F;
		var m = new Matrix4x4 ();
		m[0, 0]=x; m[0, 1]=0; m[0, 2]=a; m[0, 3]=0;
		m[1, 0]=0; m[1, 1]=y; m[1, 2]=b; m[1, 3]=0;
		m[2, 0]=0; m[2, 1]=0; m[2, 2]=c; m[2, 3]=d;
		m[3, 0]=0; m[3, 1]=0; m[3, 2]=e; m[3, 3]=0;
		return m;}

	void Start() {  drehung=0; 
		Screen.showCursor = false;
		top = 0.2f;	bottom = - top;
		// The float cast keeps the aspect ratio from integer division; at 1920×1080, left = -1.778
		// × 0.2 ≈ -0.356.
		left = -(float)Screen.width/Screen.height *top; right = -left;}

	void OnGUI() {
		if (zeigen) {GUI.Label(new Rect (10, 10, Screen.width, Screen.height), left+" "+ top+"\n" +drehung);}}
	
	void Update(){
	if (Input.GetKey (KeyCode.F6)) {
	     if (drehung!=0){Rechts.transform.Rotate(Vector3.up, -drehung); Links.transform.Rotate(Vector3.up, drehung);} drehung = 0;
     	 Rechts.transform.position = new Vector3 (Rechts.transform.position.x - 0.01f, Rechts.transform.position.y, Rechts.transform.position.z);
	  	 Links.transform.position = new Vector3 (Links.transform.position.x +0.01f , Links.transform.position.y, Links.transform.position.z);}
		
		if (Input.GetKey (KeyCode.F5)) {
			 if (drehung!=0){Rechts.transform.Rotate(Vector3.up, -drehung); Links.transform.Rotate(Vector3.up, drehung);} drehung=0;
	     	 Rechts.transform.position = new Vector3 (Rechts.transform.position.x +0.01F, Rechts.transform.position.y, Rechts.transform.position.z);
	  	 	 Links.transform.position = new Vector3 (Links.transform.position.x-0.01f , Links.transform.position.y, Links.transform.position.z);}
		
		if (Input.GetKey (KeyCode.F7))	
		    { Rechts.transform.Rotate(Vector3.up,  0.1f);Links.transform.Rotate(Vector3.up, -0.1f);drehung += 0.1f;}
		
		if (Input.GetKey (KeyCode.F8))		
		    { Rechts.transform.Rotate(Vector3.up, -0.1f); Links.transform.Rotate(Vector3.up, 0.1f);drehung -= 0.1f;}
		
		if (Input.GetKey (KeyCode.F9)) 	
			{top =top+ 0.001f; bottom = - top;
			 left = -(float)Screen.width/Screen.height *top; right = -left;}
		
		if (Input.GetKey (KeyCode.F10))	
			{top =Mathf.Max(top- 0.001f, 0.001f); bottom = - top;
			 left = -(float)Screen.width/Screen.height *top; right = -left;}
		
		if (Input.GetKeyUp (KeyCode.F12)) // Mitte <-> Stereo
		    {if (Mitte.enabled){ Mitte.enabled = false; Links.enabled = true; Rechts.enabled = true;}
		     else	       {  Mitte.enabled = true; Links.enabled = false; Rechts.enabled = false;}}
		
		if (Input.GetKeyUp (KeyCode.Escape)) {Application.Quit(); }
		
		if (Input.GetKeyUp (KeyCode.F1)) {if (zeigen) {zeigen = false;}else{zeigen = true;}}
	
	
      }
	
}
