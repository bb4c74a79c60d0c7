// The engine's part: the scenes, and commands from the input.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scene builder is handed to Engine and the first scene is loaded; Main then feeds console
/// lines to Run until the game quits or input ends.
/// </summary>
public static class Game {
	static void Add(string name, params Component[] components) => Engine.Objects.Add(new(name, components));

	public static void Begin(string scene) {
		// Load calls Engine.Build, so the builder must be set before the first scene is loaded.
		Engine.Build = Build;
		Engine.Load(scene);
	}

	static void Build(string scene) {
		if (scene == "title") Add("Main Camera", new Camera(), new titleSceneControl());
		if (scene == "game") {
			Add("Main Camera", new Camera(), new sceneControl { popClip = new("pop") }, new AudioSource());
			Add("ScoreText", new GUIText { text = "0" });
			// The shape and its eye child are never added to Engine.Objects, so they get no frames
			// and serve only as the eyeGenerator's eyeObject.
			var shape = new GameObject("shape", new Rigidbody2D { velocity = new(0, -1) }, new Collider2D(.5f));
			// Setting parent records the eye among the shape's children, and Instantiate copies
			// those children along with the shape.
			new GameObject("eye", new Collider2D(.25f, .75f, 0, true), new eyeBehavior()) { tag = "eye" }.transform.parent = shape.transform;
			Add("eyeGenerator", new eyeGenerator { eyeObject = shape.transform });
			Add("ground", new Collider2D(50, 0, -54, true), new groundControl());
		}
		if (scene == "score") {
			Add("Main Camera", new Camera(), new scoreSceneControl(), new FbControl());
			Add("scoretext", new GUIText());
			Add("pokelabel", new GUIText());
			Add("AdMobPlugin", new AdMobPlugin());
			Add("poke", new Collider2D(.5f, 0, -1), new restartPoke());
			Add("rate", new Collider2D(.4f, -1, -3), new rateScript());
			Add("share", new Collider2D(.4f, 1, -3), new sharebutton());
		}
	}

	public static void Run(string line) {
		var w = line.Split(' ');
		// A missing argument reads as 1, so "touch 240 400" sends one finger and a bare "wait"
		// waits one second.
		float F(int i) => w.Length > i ? float.Parse(w[i]) : 1;
		Vector2 p = new(F(1), F(2));
		var drag = w[0] == "drag";
		// A touch is one Began frame and a drag is one Moved frame with words 3 and 4 as its
		// delta; the last word repeats the finger, so "drag 315 400 3 4 2" sends two.
		if (drag || w[0] == "touch") Engine.Frame(Enumerable.Repeat(new Touch(p, drag ? new(F(3), F(4)) : default, drag ? TouchPhase.Moved : TouchPhase.Began), (int)F(drag ? 5 : 3)).ToArray());
		// A second frame releases at the same point, sending OnMouseUpAsButton to the first
		// collider there.
		if (w[0] == "touch") Engine.Frame(up: p);
		if (w[0] == "escape") Engine.Frame(k: KeyCode.Escape);
		if (w[0] == "show") foreach (var o in Engine.Objects) Console.WriteLine($"{o.name} {o.Get<Collider2D>()?.centre}");
		// Frames are 0.02 s, so "wait 1.5" runs 75 frames; rounding keeps float error from losing
		// one.
		if (w[0] == "wait") for (var i = Math.Round(F(1) / .02); i > 0; i--) Engine.Frame();
	}

	static void Main() {
		Begin("title");
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) Run(line);
	}
}
