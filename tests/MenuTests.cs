/*
 * Checks the main menu and the garage through simulated touches: where the buttons sit, which
 * level each tap loads, quitting, and ignoring touches that miss a button or did not begin in the
 * current frame.
 */
using UnityEngine;
using Xunit;
using static Program;

public class MenuTests
{
	/// <summary>
	/// One frame lets the menu lay out its buttons before any tap tests where they are.
	/// </summary>
	private static menu StartedMenu()
	{
		Engine.Reset();
		menu mainMenu = MainMenu();
		Engine.Frame();
		return mainMenu;
	}

	[Fact]
	public void MenuPlacesItsButtonsAndVsGarageAndExitDoTheirWork()
	{
		menu mainMenu = StartedMenu();
		Assert.Equal(new[] { 20f, 220, 420, 620, 20, 130, 130, 130, 130, 630 }, new[] {
			mainMenu.vs.pixelInset.x, mainMenu.garage.pixelInset.x, mainMenu.exit.pixelInset.x, mainMenu.sett.pixelInset.x, mainMenu.tradeMark.pixelInset.x,
			mainMenu.vs.pixelInset.y, mainMenu.garage.pixelInset.y, mainMenu.exit.pixelInset.y, mainMenu.sett.pixelInset.y, mainMenu.tradeMark.pixelInset.y });
		// The counter steps once in the tap's own frame: 1..4 pick level1..level4, 0 and 5 nothing.
		string[] loaded = new string[6];
		for (int counter = 0; counter < 6; counter++)
		{
			// The level name is cleared first, so a tap that loads nothing leaves it empty.
			Application.LoadLevel("");
			// (counter + 5) % 6 sets the counter one below the wanted value: for counter 1 it sets
			// 0, which the tap steps to 1, loading level1.
			mainMenu.randomm = (counter + 5) % 6;
			Tap(mainMenu.vs);
			loaded[counter] = Application.loadedLevelName;
		}
		Assert.Equal(new[] { "", "level1", "level2", "level3", "level4", "" }, loaded);
		Tap(mainMenu.garage);
		Assert.Equal("garage", Application.loadedLevelName);
		Tap(mainMenu.exit);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void MenuIgnoresTouchesOutsideItsButtonsOrNotBeginningThisFrame()
	{
		menu mainMenu = StartedMenu();
		// One touch misses every button; the other two are on buttons but are Stationary and
		// Moved, not Began.
		Input.SetTouches(new Touch { position = new Vector2(1000, 1000), phase = TouchPhase.Began },
			Touching(mainMenu.garage, TouchPhase.Stationary), Touching(mainMenu.exit, TouchPhase.Moved));
		Engine.Run(0.2f);
		Assert.Equal(("", false), (Application.loadedLevelName, Application.quitRequested));
	}

	[Fact]
	public void GarageStepsThePoseAndVsLoadsItsLevelOnceItSettles()
	{
		Engine.Reset();
		menu1 garage = Garage();
		selectcCar select = garage.GetComponent<selectcCar>();
		Transform stand = garage.useCar;
		pusingCar turning = (pusingCar)stand.GetComponentsInChildren(typeof(pusingCar))[0];
		// A left tap at the first pose leaves select at 0, so it does not drop below zero.
		Tap(select.L);
		Assert.Equal(0, select.select);
		string[] loaded = new string[4];
		for (int pose = 0; pose < 4; pose++)
		{
			Tap(select.R);
			// Leaving the 1.70 pose (y 1, w near 0) takes longer for the normalised rotation to settle.
			Engine.Run(pose == 3 ? 3f : 1f);
			Tap(garage.vs);
			loaded[pose] = Application.loadedLevelName;
		}
		Assert.Equal(new[] { "level1", "level2", "level3", "level4" }, loaded);
		Assert.Equal(-0.71f, stand.localRotation.y);
		Tap(select.R);
		// Two more right taps take select to 5. The cth texture appears only after rot is set to
		// 0.5 and a frame runs.
		Tap(select.R);
		Assert.Equal(5, select.select);
		Assert.DoesNotContain(select.cth, GUI.textures);
		select.rot = 0.5f;
		Engine.Frame();
		Assert.Contains(select.cth, GUI.textures);
		Tap(garage.exit);
		Assert.Equal("menu", Application.loadedLevelName);
		float before = turning.transform.eulerAngles.y;
		Engine.Run(10 / 60f);
		// The turning piece spins 1 degree a frame, so 10 frames add 10, wrapped at 360.
		Assert.Equal((before + 10) % 360, turning.transform.eulerAngles.y, 2);
	}
}
