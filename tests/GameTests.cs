/*
 * Drives the game through the text commands Game.Run parses and compares what it prints. Go starts
 * a scene and runs one frame so Start methods have run, and Place positions cloned shapes by
 * index.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine is static.
public class GameTests {
	static string Run(string line) {
		var printed = new StringWriter();
		// A fresh writer per command means only that command's lines are returned.
		Console.SetOut(printed);
		Game.Run(line);
		return printed.ToString();
	}

	static void Go(string scene) {
		Game.Begin(scene);
		Run("wait 0.02");
	}

	/// <summary>
	/// Only clones appear here, since the template shape built for the game scene never joins
	/// Engine.Objects.
	/// </summary>
	static Transform[] Shapes => Engine.Objects.Where(o => o.name == "shape").Select(o => o.transform).ToArray();

	static void Place(int shape, float x = 0, float y = 0, float angle = 0) {
		Shapes[shape].localPosition = new(x, y);
		Shapes[shape].localAngle = angle;
	}

	/// <summary>
	/// Screen points map to the world as (p - (240,400)) / 100, so 240 300 hits poke at (0,-1), 140
	/// 100 hits rate at (-1,-3) and 340 100 hits share at (1,-3).
	/// </summary>
	[Theory]
	[InlineData("title", "touch 240 400", "scene game\n0\n")]
	[InlineData("title", "touch 240 400 2", "")]
	[InlineData("score", "touch 240 300", "ad hidden\nscene game\n0\n")]
	[InlineData("score", "touch 140 100", "open market://details?id=com.nordedex.eyes\n")]
	[InlineData("score", "touch 340 100", "open https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.nordedex.eyes&quote=High%20Score%3A%209\n")]
	[InlineData("title", "escape", "quit\n")]
	[InlineData("game", "escape", "quit\n")]
	[InlineData("score", "escape", "quit\n")]
	public void Commands(string scene, string command, string printed) {
		PlayerPrefs.SetInt("highScore", 9);
		Go(scene);
		Assert.Equal(printed, Run(command));
	}

	[Fact]
	public void TwoEyesThatTouchScoreFromZero() {
		PlayerPrefs.SetInt("currScore", 7);
		Go("game");
		Run("wait 1.5");
		Place(0);
		// Turned 180 degrees, shape 1's eye offset (.75,0) becomes (-.75,0), which puts it at
		// (.75,0), exactly on shape 0's eye.
		Place(1, 1.5f, 0, 180);
		Assert.Equal("1\nplay pop\n1\n", Run("wait 0.02"));
		Assert.Empty(Shapes);
	}

	[Fact]
	public void ShapesFallAtTheScoresInterval() {
		Go("game");
		Place(0, -100);
		PlayerPrefs.SetInt("currScore", 15);
		Run("wait 2.88");
		Assert.Equal(2, Shapes.Length);
		Run("wait 0.02");
		Assert.Equal(10, Shapes[2].position.y);
	}

	/// <summary>
	/// Point 315 400 is world (.75,0), where shape 0's eye sits; 240 400 is the shape's centre, and
	/// a trailing 2 makes a two-finger drag.
	/// </summary>
	[Theory]
	[InlineData("drag 315 400 3 4", -14)]
	[InlineData("drag 240 400 3 4", 0)]
	[InlineData("drag 315 400 3 4 2", 0)]
	public void AOneFingerDragOnAnEyeTurnsIt(string drag, float turn) {
		Go("game");
		Place(0);
		Run(drag);
		Assert.Equal(turn, GameObject.Find("eye").transform.angle);
	}

	[Theory]
	[InlineData(2, 3)]
	[InlineData(5, 5)]
	public void AShapeOnTheGroundShowsTheScores(int high, int kept) {
		PlayerPrefs.SetInt("highScore", high);
		Go("game");
		PlayerPrefs.SetInt("currScore", 3);
		// At y -3.6 the shape, with radius .5, is 50.4 from the ground's centre (0,-54), inside
		// their combined reach of 50.5.
		Place(0, 0, -3.6f);
		Assert.Equal($"scene score\nLast Attempt: \n3 \n\n High Score: \n{kept}\nPoke Me \n to play again.\nad loaded\nad shown\n", Run("wait 0.04"));
	}
}
