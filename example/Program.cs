// The start: the engine that hosts the game is not here, so this does the host's part with the
// stand-in in stubs/. It builds each scene from the game's scripts (blank art and sound), runs
// frames, gives the touches a player would give and prints what the game loads and shows.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.Reset();
		Blank(new GameObject("splash").AddComponent<fading>()).gameObject.AddComponent<demo>().gameObject.AddComponent<loadd>();
		RunUntil("menu", 10);

		Engine.Reset();
		menu mainMenu = MainMenu();
		Engine.Frame();
		Tap(mainMenu.garage);

		Engine.Reset();
		menu1 garage = Garage();
		selectcCar select = garage.GetComponent<selectcCar>();
		Engine.Frame();
		Tap(select.R);
		Tap(select.R);
		Engine.Run(0.5f);
		Tap(garage.vs);
		Race();
	}

	/// <summary>The main menu with its five buttons.</summary>
	public static menu MainMenu()
	{
		menu mainMenu = new GameObject("menu").AddComponent<menu>();
		mainMenu.vs = Button("vs", 0);
		mainMenu.garage = Button("garage", 0);
		mainMenu.exit = Button("exit", 0);
		mainMenu.sett = Button("sett", 0);
		mainMenu.tradeMark = Button("tradeMark", 0);
		return mainMenu;
	}

	/// <summary>The garage: selectcCar and menu1 share the stand, the car on it turns with pusingCar.</summary>
	public static menu1 Garage()
	{
		GameObject stand = new GameObject("cylinder");
		new GameObject("car").AddComponent<pusingCar>().transform.parent = stand.transform;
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
		return garage;
	}

	/// <summary>The start lights: startLunch on the disabled "ready" object, five lamps; cahaya4 is the green light.</summary>
	public static startLunch StartLights()
	{
		startLunch lights = Blank(new GameObject("ready").AddComponent<startLunch>());
		lights.enabled = false;
		Light[] lamps = new Light[5];
		for (int i = 0; i < lamps.Length; i++)
		{
			lamps[i] = Part<Light>("lamp" + i, null);
			lamps[i].enabled = false;
			lamps[i].gameObject.AddComponent<Renderer>();
		}
		lights.lamp = lamps[0].transform;
		lights.lamp1 = lamps[1].transform;
		lights.lamp2 = lamps[2].transform;
		lights.lamp3 = lamps[3].transform;
		lights.lamp4 = lamps[4].transform;
		lights.cahaya = lamps[0];
		lights.cahaya1 = lamps[1];
		lights.cahaya2 = lamps[2];
		lights.cahaya3 = lamps[3];
		lights.cahaya4 = lamps[4];
		return lights;
	}

	/// <summary>The player's touch drag car, with its pedal and gear buttons and its camera.</summary>
	public static guit PlayerCar(Light green)
	{
		GameObject player = Car("player");
		guit drive = Blank(player.AddComponent<guit>());
		drive.car = player;
		drive.curTorque = new float[] { 600, 448, 320, 224, 160 };
		drive.greenLight = green;
		drive.rl = player.GetComponentsInChildren<WheelCollider>()[2];
		drive.rr = player.GetComponentsInChildren<WheelCollider>()[3];
		drive.enginePart = drive.blowPart = player.transform;
		drive.BraL = Part<Renderer>("BraL", player).transform;
		drive.BraR = Part<Renderer>("BraR", player).transform;
		drive.BraL1 = Part<Renderer>("BraL1", player).transform;
		drive.BraR1 = Part<Renderer>("BraR1", player).transform;
		drive.tmb = Button("tmb", 0);
		drive.padelGas = Button("padelGas", 100);
		drive.padelGasP = Button("padelGasP", 100);
		drive.gearUp = Button("gearUp", 400);
		drive.gearUpP = Button("gearUpP", 400);
		drive.gearDown = Button("gearDown", 400);
		drive.gearDownP = Button("gearDownP", 400);
		drive.cam = Part<Camera>("mainCamera", null);
		return drive;
	}

	/// <summary>The AI car with the same gear torques.</summary>
	public static AiEngine AiCar(Light green)
	{
		GameObject ai = Car("ai");
		AiEngine rival = Blank(ai.AddComponent<AiEngine>());
		WheelCollider[] wheels = ai.GetComponentsInChildren<WheelCollider>();
		rival.gear = new float[] { 600, 448, 320, 224, 160 };
		rival.green = green;
		rival.fl = wheels[0];
		rival.rl = wheels[2];
		rival.rr = wheels[3];
		rival.blow = rival.enginePart = ai.transform;
		return rival;
	}

	/// <summary>The race level: start lights, intro and main cameras, the player's car, the AI car and the finish.</summary>
	private static void Race()
	{
		Engine.Reset();
		startLunch lights = StartLights();
		Light[] lamps = { lights.cahaya, lights.cahaya1, lights.cahaya2, lights.cahaya3, lights.cahaya4 };
		guit drive = PlayerCar(lamps[4]);
		GameObject player = drive.gameObject;
		float[] torques = drive.curTorque;

		GameObject intro = new GameObject("introCamera");
		intro.AddComponent<Camera>();
		intro.AddComponent<startt>().ready = lights.gameObject;
		drive.cam.enabled = false;
		drive.cam.gameObject.AddComponent<camFollowExt>().car = player.transform;
		intro.AddComponent<camMove>().main = drive.cam;

		GameObject ai = AiCar(lamps[4]).gameObject;
		WheelCollider[] wheels = ai.GetComponentsInChildren<WheelCollider>();
		jalan steer = ai.AddComponent<jalan>();
		steer.fl = wheels[0];
		steer.fr = wheels[1];
		steer.waypointContainer = new GameObject("waypoints");
		for (int z = 25; z <= 100; z += 25)
			Part<Transform>("waypoint", steer.waypointContainer).position = new Vector3(0, 0, z);

		Light playerLight = Part<Light>("playerLight", null);
		Light aiLight = Part<Light>("aiLight", null);
		playerLight.enabled = aiLight.enabled = false;
		finish playerFinish = Blank(Part<TextMesh>("playerFinish", null).gameObject.AddComponent<finish>());
		playerFinish.disStop = playerFinish.GetComponent<TextMesh>();
		playerFinish.pL = lamps[4];
		playerFinish.playerLight = playerLight;
		playerFinish.AILight = aiLight;
		AiCross aiFinish = Part<TextMesh>("aiFinish", null).gameObject.AddComponent<AiCross>();
		aiFinish.disStop1 = aiFinish.GetComponent<TextMesh>();
		aiFinish.pL = lamps[4];
		aiFinish.AIlight = aiLight;
		aiFinish.gameObject.AddComponent<stopAI>().AI = ai;
		GameObject behindLine = new GameObject("continue");
		behindLine.AddComponent<@continue>();
		playerFinish.transform.position = aiFinish.transform.position = new Vector3(0, 0, 100);
		behindLine.transform.position = new Vector3(0, 0, 105);

		for (int frame = 1; Application.loadedLevelName != "menu" && frame < 60 * 120; frame++)
		{
			// The player holds the gas pedal until the green light, then taps gear up near each cap.
			if (!drive.gas)
				Input.SetTouches(Touching(drive.padelGas, frame == 1 ? TouchPhase.Began : TouchPhase.Stationary));
			else if (drive.curGear < torques.Length - 1 && player.rigidbody.velocity.z >= drive.multi / torques[drive.curGear] - 0.5f)
				Input.SetTouches(Touching(drive.gearUp, TouchPhase.Began));
			else
				Input.SetTouches();
			Engine.Frame();
			Move(player, playerFinish.gameObject, behindLine);
			Move(ai, aiFinish.gameObject);
			if (frame % 60 == 0)
				Console.WriteLine(frame / 60 + " s: " + string.Join(" | ", GUI.texts));
		}
	}

	/// <summary>Stands in for physics: speed follows the rear wheels' motor and brake torque,
	/// position follows speed, and a trigger the car passes gets OnTriggerEnter and OnTriggerExit.</summary>
	private static void Move(GameObject car, params GameObject[] triggers)
	{
		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		float brake = wheels[2].brakeTorque + wheels[3].brakeTorque;
		float push = brake > 0 ? -brake : wheels[2].motorTorque + wheels[3].motorTorque;
		car.rigidbody.velocity = new Vector3(0, 0, Math.Max(0, car.rigidbody.velocity.z + push / 100 * Time.deltaTime));
		float before = car.transform.position.z;
		car.transform.position += car.rigidbody.velocity * Time.deltaTime;
		foreach (GameObject passed in triggers)
		{
			if (before < passed.transform.position.z && car.transform.position.z >= passed.transform.position.z)
			{
				passed.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
				passed.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
			}
		}
	}

	public static GameObject Car(string name)
	{
		GameObject car = new GameObject(name);
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		car.AddComponent<AudioSource>();
		for (int i = 0; i < 4; i++)
			Part<WheelCollider>(name + " wheel" + i, car);
		return car;
	}

	public static T Part<T>(string name, GameObject parent) where T : Component
	{
		GameObject part = new GameObject(name);
		if (parent)
			part.transform.parent = parent.transform;
		return part.GetComponent<T>() ?? part.AddComponent<T>();
	}

	/// <summary>A 180 x 200 button at the given height; the scripts place it across.</summary>
	public static GUITexture Button(string name, float y)
	{
		GUITexture button = Part<GUITexture>(name, null);
		button.pixelInset = new Rect(0, y, 180, 200);
		return button;
	}

	public static Touch Touching(GUITexture button, TouchPhase phase)
	{
		Rect inset = button.pixelInset;
		return new Touch { position = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2), phase = phase };
	}

	/// <summary>A finger down on the button for one frame, then lifted for one.</summary>
	public static void Tap(GUITexture button)
	{
		Input.SetTouches(Touching(button, TouchPhase.Began));
		Engine.Frame();
		Input.SetTouches();
		Engine.Frame();
	}

	private static void RunUntil(string level, float seconds)
	{
		for (int frame = 0; Application.loadedLevelName != level && frame < seconds * 60; frame++)
			Engine.Frame();
	}

	/// <summary>Blank placeholders for the script's unset art and sound.</summary>
	public static T Blank<T>(T script)
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			Type type = field.FieldType;
			if (field.GetValue(script) == null && (typeof(Texture).IsAssignableFrom(type) || type == typeof(AudioClip)
				|| type == typeof(Material) || type == typeof(GUIStyle) || type == typeof(AnimationClip)))
				field.SetValue(script, Activator.CreateInstance(type));
		}
		return script;
	}
}
