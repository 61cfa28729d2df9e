/*
 * Plays the attached sound and animation when an object named First Person Controller enters this
 * trigger, and stops both when it leaves.
 */
using UnityEngine;

[RequireComponent (typeof (Animation))]
[RequireComponent (typeof (AudioSource))]
public class Dialog : MonoBehaviour {  
	void Start () {	}
	void Update () {}
	void OnTriggerEnter(Collider other) {
		if( !audio.isPlaying && other.name=="First Person Controller"){ 
			audio.Play(); animation.Play(); }}
 	void OnTriggerExit(Collider other){ 
		if(other.name =="First Person Controller" && audio.isPlaying ){
			audio.Stop (); animation.Stop (); }}
}
