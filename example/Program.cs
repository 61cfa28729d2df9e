// Does the engine's part for this game: builds a scene's objects and starts its scripts, then runs
// one frame a line of standard input and prints what a player would see and hear.
using UnityEngine;

// This is the intro scene. A frame that requests the Wueste level replaces it.
MonoBehaviour[] scene = { new Einstieg(), new Vollbild() };
// These stay null until Wueste loads, and the per-frame printout of cameras and zones runs only
// once rig is set.
DreiD rig = null; Audio audio = null; Dialog dialog = null;
Send("Start");
bool full = Screen.fullScreen, quit = false;
// Runs until input ends or a frame requests Quit, and that frame still prints its output before
// the loop stops.
for (string line; !quit && (line = System.Console.ReadLine()) != null;) {
	var words = line.Split(' ', 2);
	// A line such as "enter Rock" or "exit Rock" fires a trigger with that collider name and holds
	// no keys; any other line lists the keys held, so "w f" holds w and f.
	bool trigger = words[0] is "enter" or "exit";
	Input.NextFrame(trigger ? new string[0] : line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries));
	if (trigger) Send(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", new Collider { name = words[1] });
	// NextFrame has already cleared the labels, so only those drawn in this frame's OnGUI are
	// printed.
	Send("Update"); Send("LateUpdate"); Send("OnGUI");
	foreach (var label in GUI.labels) Print("label: " + label.text);
	// full holds the last state printed, so a line appears only when a script has changed the
	// flag.
	if (full != Screen.fullScreen) Print("fullscreen " + ((full = Screen.fullScreen) ? "on" : "off"));
	foreach (var request in Application.requests) Print(request);
	quit = Application.requests.Contains("Quit");
	if (Application.requests.Contains("LoadLevel Wueste")) {
		// Builds the Wueste scene by hand: a centre camera that starts on, two eye cameras 0.03 to
		// each side that start off, and a rock prefab for Verteilen to copy.
		rig = new DreiD { Mitte = Cam("Mitte", 0, true), Rechts = Cam("Rechts", 0.03f, false), Links = Cam("Links", -0.03f, false) };
		var verteilen = new Verteilen { prefab = new Transform { name = "Fels" } };
		verteilen.prefab.position = new Vector3(5, 0, 100);
		scene = new MonoBehaviour[] { rig, verteilen, audio = new Audio(), dialog = new Dialog(), new Zeichnen() };
		Send("Start");
		foreach (var copy in Object.copies) Print($"copy of {copy.name} at {copy.position} turned {copy.eulerAngles}");
	}
	// Cleared so that each request is printed and acted on only once.
	Application.requests.Clear();
	if (rig != null) {
		foreach (var c in new[] { rig.Mitte, rig.Rechts, rig.Links }) Print($"{c.name} x {c.transform.position.x:0.###} turn {c.transform.eulerAngles.y:0.###} {(c.enabled ? "on" : "off")}");
		Print($"eyes [0,0] {rig.Rechts.projectionMatrix[0, 0]:0.###} [1,1] {rig.Rechts.projectionMatrix[1, 1]:0.###}");
		foreach (MonoBehaviour zone in new MonoBehaviour[] { audio, dialog }) Print($"{zone.GetType().Name} sound {zone.audio.isPlaying} animation {zone.animation.isPlaying}");
	}
	Print("--");
}

void Send(string method, object value = null) { foreach (var script in scene) script.SendMessage(method, value); }
void Print(string text) => System.Console.WriteLine(text);
Camera Cam(string name, float x, bool on) {
	var c = new Camera { name = name, enabled = on };
	c.transform.position = new Vector3(x, 0, 0);
	return c;
}
