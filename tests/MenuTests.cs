using UnityEngine;
using Xunit;
using static Program;

public class MenuTests
{
	private static menu MainMenu()
	{
		Engine.Reset();
		menu mainMenu = new GameObject("menu").AddComponent<menu>();
		mainMenu.vs = Button("vs", 0);
		mainMenu.garage = Button("garage", 0);
		mainMenu.exit = Button("exit", 0);
		mainMenu.sett = Button("sett", 0);
		mainMenu.tradeMark = Button("tradeMark", 0);
		Engine.Frame();
		return mainMenu;
	}

	[Fact]
	public void MenuPlacesItsButtonsAndVsGarageAndExitDoTheirWork()
	{
		menu mainMenu = MainMenu();
		Assert.Equal(new[] { 20f, 220, 420, 620, 20, 130, 130, 130, 130, 630 }, new[] {
			mainMenu.vs.pixelInset.x, mainMenu.garage.pixelInset.x, mainMenu.exit.pixelInset.x, mainMenu.sett.pixelInset.x, mainMenu.tradeMark.pixelInset.x,
			mainMenu.vs.pixelInset.y, mainMenu.garage.pixelInset.y, mainMenu.exit.pixelInset.y, mainMenu.sett.pixelInset.y, mainMenu.tradeMark.pixelInset.y });
		// The counter steps once in the tap's own frame: 1..4 pick level1..level4, 0 and 5 nothing.
		string[] loaded = new string[6];
		for (int counter = 0; counter < 6; counter++)
		{
			Application.LoadLevel("");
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
		menu mainMenu = MainMenu();
		Input.SetTouches(new Touch { position = new Vector2(1000, 1000), phase = TouchPhase.Began },
			Touching(mainMenu.garage, TouchPhase.Stationary), Touching(mainMenu.exit, TouchPhase.Moved));
		Engine.Run(0.2f);
		Assert.Equal(("", false), (Application.loadedLevelName, Application.quitRequested));
	}

	[Fact]
	public void GarageStepsThePoseAndVsLoadsItsLevelOnceItSettles()
	{
		Engine.Reset();
		GameObject stand = new GameObject("cylinder");
		pusingCar turning = Part<pusingCar>("car", stand);
		selectcCar select = Blank(new GameObject("garage").AddComponent<selectcCar>());
		select.L = Button("L", 0);
		select.R = Button("R", 0);
		select.cylinder = stand;
		menu1 garage = select.gameObject.AddComponent<menu1>();
		garage.vs = Button("vs", 0);
		garage.garage = Button("garage", 0);
		garage.exit = Button("exit", 0);
		garage.sett = Button("sett", 0);
		garage.tradeMark = Button("tradeMark", 0);
		garage.useCar = stand.transform;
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
		Assert.Equal(-0.71f, stand.transform.localRotation.y);
		Tap(select.R);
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
		Assert.Equal((before + 10) % 360, turning.transform.eulerAngles.y, 2);
	}
}
