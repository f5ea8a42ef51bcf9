/*
 * Runs demo, loadd and fading on one splash object, capturing console output to see the additive
 * music load and reading the fade alpha over three seconds. Test parallelism is turned off for the
 * assembly because every test shares static engine, input and GUI state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
	[Fact]
	public void DemoLoadsMenuAfterThreeSecondsLoaddAddsMusicAndFadingFadesOut()
	{
		Engine.Reset();
		GameObject splash = new GameObject("splash");
		splash.AddComponent<demo>();
		splash.AddComponent<loadd>();
		fading fade = splash.AddComponent<fading>();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Engine.Run(1f);
		Assert.Contains("LoadLevelAdditive backGroundMusic", output.ToString());
		Assert.Equal(0.4f, fade.alpha, 3);
		Engine.Run(1.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(0f, fade.alpha);
		// beginFade(1) returns 0.6, and a later OnLevelWasLoaded sets the fade direction to -1.
		Assert.Equal(0.6f, fade.beginFade(1));
		splash.SendMessage("OnLevelWasLoaded", 1);
		Assert.Equal(-1, fade.fadeDir);
	}
}
