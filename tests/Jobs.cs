using UnityEngine;
using Xunit;

// The stand-in's Input, Screen, Application and GUI are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs {
	public Jobs() { Input.NextFrame(); Input.NextFrame(); Application.requests.Clear(); }

	static void Frame(MonoBehaviour script, params string[] keys) { Input.NextFrame(keys); script.SendMessage("Update"); }

	static DreiD Rig() {
		var rig = new DreiD { Mitte = new Camera(), Rechts = new Camera { enabled = false }, Links = new Camera { enabled = false } };
		rig.SendMessage("Start");
		return rig;
	}

	[Fact]
	public void IntroScreenLoadsWuesteOnceOnW() {
		var intro = new Einstieg { customGuiStyle = new GUIStyle() };
		intro.SendMessage("OnGUI");
		Assert.EndsWith("Press W to continue.", GUI.labels[0].text);
		Assert.Same(intro.customGuiStyle, GUI.labels[0].style);
		Frame(intro, "w"); Frame(intro, "w");
		Assert.Equal(new[] { "LoadLevel Wueste" }, Application.requests);
	}

	[Fact]
	public void FTogglesFullscreenOncePerPress() {
		var vollbild = new Vollbild(); bool before = Screen.fullScreen;
		Frame(vollbild, "f"); Frame(vollbild, "f");
		Assert.Equal(!before, Screen.fullScreen);
		Frame(vollbild); Frame(vollbild, "f");
		Assert.Equal(before, Screen.fullScreen);
	}

	[Fact]
	public void StereoRigHidesCursorSetsFrustumAndF12Toggles() {
		var rig = Rig(); rig.SendMessage("LateUpdate");
		Assert.False(Screen.showCursor);
		foreach (var eye in new[] { rig.Rechts, rig.Links }) {
			var m = eye.projectionMatrix;
			// [0,0] is 0.3 / (aspect × top), so 1600/900 and top 0.2 give about 0.844, and [1,1]
			// is 0.3 / 0.2 = 1.5.
			Assert.Equal(0.6f / (2 * 1600f / 900 * 0.2f), m[0, 0], 5);
			Assert.Equal(1.5f, m[1, 1], 5); Assert.Equal(0, m[0, 2]); Assert.Equal(-1, m[3, 2]);
		}
		// F12 switches on release: the eyes come on and the centre camera goes off only after the
		// release frame, and a second press and release switches back.
		Frame(rig, "f12"); Assert.True(rig.Mitte.enabled);
		Frame(rig); Assert.Equal((false, true, true), (rig.Mitte.enabled, rig.Rechts.enabled, rig.Links.enabled));
		Frame(rig, "f12"); Frame(rig); Assert.Equal((true, false, false), (rig.Mitte.enabled, rig.Rechts.enabled, rig.Links.enabled));
	}

	[Fact]
	public void FunctionKeysAdjustTheStereoView() {
		var rig = Rig();
		void Eyes(float x, float turn) {
			Assert.Equal(x, rig.Rechts.transform.position.x, 5); Assert.Equal(-x, rig.Links.transform.position.x, 5);
			Assert.Equal(turn, rig.Rechts.transform.eulerAngles.y, 5); Assert.Equal(-turn, rig.Links.transform.eulerAngles.y, 5);
		}
		void Frustum(float top) {
			rig.SendMessage("LateUpdate");
			Assert.Equal(0.3f / top, rig.Links.projectionMatrix[1, 1], 4); Assert.Equal(0.3f / (1600f / 900 * top), rig.Links.projectionMatrix[0, 0], 4);
		}
		// F6 moves the right eye by -0.01 per held frame and F5 by +0.01, with the left eye
		// mirrored, and both reset the turn to 0; F7 and F8 turn it by +0.1 and -0.1 per frame.
		Frame(rig, "f6"); Frame(rig, "f6"); Eyes(-0.02f, 0);
		Frame(rig, "f5"); Eyes(-0.01f, 0);
		Frame(rig, "f7"); Frame(rig, "f7"); Eyes(-0.01f, 0.2f);
		Frame(rig, "f8"); Eyes(-0.01f, 0.1f);
		Frame(rig, "f6"); Eyes(-0.02f, 0);
		Frame(rig, "f7"); Frame(rig, "f5"); Eyes(-0.01f, 0);
		// F9 and F10 raise and lower the frustum top by 0.001 per frame; 300 F10 frames from 0.2
		// would pass zero, but top stops at 0.001.
		Frame(rig, "f9"); Frustum(0.201f);
		Frame(rig, "f10"); Frustum(0.2f);
		for (int i = 0; i < 300; i++) Frame(rig, "f10");
		Frustum(0.001f);
		Frame(rig, "f1"); Frame(rig); rig.SendMessage("OnGUI");
		Assert.Empty(GUI.labels);
		Frame(rig, "f1"); Frame(rig); rig.SendMessage("OnGUI");
		Assert.Single(GUI.labels);
		Frame(rig, "escape"); Frame(rig);
		Assert.Equal(new[] { "Quit" }, Application.requests);
	}

	[Fact]
	public void VerteilenPlacesNineTurnedCopiesBehindThePrefab() {
		// copies is static, so it is emptied before counting this test's nine.
		UnityEngine.Object.copies.Clear();
		var prefab = new Transform { position = new Vector3(5, 2, 100) };
		new Verteilen { prefab = prefab }.SendMessage("Start");
		Assert.Equal(9, UnityEngine.Object.copies.Count);
		for (int i = 1; i < 10; i++) {
			var copy = UnityEngine.Object.copies[i - 1];
			// Copy i lies 30·i behind the prefab, so i = 1 gives z 70 and i = 9 gives z -170.
			Assert.Equal(new Vector3(5, 2, 100 - 30 * i), copy.position);
			Assert.Equal((270f, 0f), (copy.eulerAngles.x, copy.eulerAngles.z));
			Assert.InRange(copy.eulerAngles.y, 0, 359);
		}
	}

	[Fact]
	public void TriggerZonesPlayOnlyWhileThePlayerIsInside() {
		foreach (var zone in new MonoBehaviour[] { new Audio(), new Dialog() }) {
			void Playing(bool on) { Assert.Equal((on, on), (zone.audio.isPlaying, zone.animation.isPlaying)); }
			// Only "First Person Controller" starts or stops sound and animation, and "Rock"
			// changes neither.
			zone.SendMessage("OnTriggerEnter", new Collider { name = "Rock" }); Playing(false);
			zone.SendMessage("OnTriggerEnter", new Collider { name = "First Person Controller" }); Playing(true);
			zone.SendMessage("OnTriggerExit", new Collider { name = "Rock" }); Playing(true);
			zone.SendMessage("OnTriggerExit", new Collider { name = "First Person Controller" }); Playing(false);
		}
	}
}
