/*
 * Runs both finish-line scripts beside the AI finish line and checks the stopwatches, counted in
 * frames, the text shown and the result lines drawn by GUI. It also checks the delayed return to
 * the menu and the clip played by the light trigger.
 */
using System;
using UnityEngine;
using Xunit;
using static Program;

public class FinishTests
{
	/// <summary>
	/// finish also draws a RESULT overlay and its time line, while finish1 does not, so the flag
	/// says which set of GUI lines to expect.
	/// </summary>
	[Theory]
	[InlineData(typeof(finish), true)]
	[InlineData(typeof(finish1), false)]
	public void TimerRunsFromTheGreenLightAndWhoeverCrossesFirstWins(Type script, bool resultOverlay)
	{
		// Each script runs twice in a fresh scene: once with the player crossing first and once
		// with the AI crossing first.
		foreach (bool playerFirst in new[] { true, false })
		{
			Engine.Reset();
			Light green = Part<Light>("green", null);
			Light playerLight = Part<Light>("playerLight", null);
			Light aiLight = Part<Light>("aiLight", null);
			green.enabled = playerLight.enabled = aiLight.enabled = false;
			// The script type is known only at run time, so its fields are reached through
			// dynamic.
			dynamic line = Blank(Part<TextMesh>("finish", null).gameObject.AddComponent(script));
			line.disStop = line.GetComponent<TextMesh>();
			line.pL = green;
			line.playerLight = playerLight;
			line.AILight = aiLight;
			AiCross aiLine = Part<TextMesh>("aiFinish", null).gameObject.AddComponent<AiCross>();
			aiLine.disStop1 = aiLine.GetComponent<TextMesh>();
			aiLine.pL = green;
			aiLine.AIlight = aiLight;
			// One second with the green light off, which neither stopwatch may count.
			Engine.Run(1f);
			green.enabled = true;
			Engine.Run(125 / 60f);
			// 125 frames after the green light, both stopwatches read 125.
			Assert.Equal((125, 125), ((int)line.stopWatch, aiLine.stopWatch));
			Assert.Equal(("2 . 4s", "2 . 4s"), ((string)line.disStop.text, aiLine.disStop1.text));
			Assert.Equal(resultOverlay, GUI.texts.Contains("TIME : 2 . 5 s"));
			GameObject first = playerFirst ? (GameObject)line.gameObject : aiLine.gameObject;
			GameObject second = playerFirst ? aiLine.gameObject : (GameObject)line.gameObject;
			first.SendMessage("OnTriggerEnter", new GameObject("car").AddComponent<Collider>());
			// One frame between the crossings makes the second car's time 126 frames, shown as 2 .
			// 6 s.
			Engine.Frame();
			second.SendMessage("OnTriggerEnter", new GameObject("car").AddComponent<Collider>());
			Engine.Run(0.5f);
			Assert.True(playerLight.enabled && aiLight.enabled);
			// Each timer stops as its car crosses, the second one frame later.
			Assert.Equal(playerFirst ? (125, 126) : (126, 125), ((int)line.stopWatch, aiLine.stopWatch));
			string[] result = { playerFirst ? "TIME : 2 . 5 s" : "TIME : 2 . 6 s", playerFirst ? "WIN" : "LOSER" };
			Assert.Equal(resultOverlay ? new[] { "RESULT", result[0], result[1] } : result, GUI.texts);
		}
	}

	[Fact]
	public void ContinueLoadsTheMenuFiveSecondsAfterAnEntryAndLighttPlaysItsClip()
	{
		Engine.Reset();
		GameObject behindLine = new GameObject("continue");
		behindLine.AddComponent<@continue>();
		lightt flash = Part<Animation>("light", null).gameObject.AddComponent<lightt>();
		flash.anui = new AnimationClip();
		Collider car = new GameObject("car").AddComponent<Collider>();
		behindLine.SendMessage("OnTriggerEnter", car);
		flash.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.True(flash.animation.isPlaying);
		Assert.Same(flash.anui, flash.animation.clip);
		// An entry on the continue trigger loads the menu five seconds later: the level is still
		// empty at 4.9 s and reads menu at 5.0 s.
		Engine.Run(4.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
