using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The four scenes, built as the editor would have saved them: every field of every script wired
/// to an object of the scene. A button's name is its tag; a button that calls a method with a
/// number carries the number in its name.
/// </summary>
public static class Scenes
{
	static readonly string[] carNames = { "porche", "chevy", "ferrari", "lambo", "audi" };
	static readonly string[] colorNames = { "red", "dark", "yellow", "blue", "black" };
	static readonly string[] wheelNames = { "FrontLeft", "FrontRight", "BackLeft", "BackRight" };

	public static void MainMenu()
	{
		MainMenuScript menu = Make("MainMenu").AddComponent<MainMenuScript>();
		GameObject canvas = Make("Canvas");
		foreach (string tag in new[] { "Play", "MoreApps", "RateUs", "Settings", "CloseSettings" })
		{
			MakeButton(tag, canvas, menu.MenuButtonHandler);
		}
		foreach (string type in new[] { "Buttons", "Steering", "Tilt" })
		{
			MakeButton("control" + type, canvas, button => menu.SetMobileControlType(type));
		}
		menu.exitLayer = Make("exitLayer", canvas, false);
		MakeButton("Yes", menu.exitLayer, menu.MenuButtonHandler);
		MakeButton("No", menu.exitLayer, menu.MenuButtonHandler);
		menu.click = Make("click", null, false);
		menu.btnClick = menu.click.AddComponent<AudioSource>();
		menu.MainMenuSoundObj = Make("MainMenuSound");
		menu.MainMenuSound = menu.MainMenuSoundObj.AddComponent<AudioSource>();
	}

	public static void CarSelection()
	{
		CarSelectionScript garage = Make("CarSelection").AddComponent<CarSelectionScript>();
		garage.btnClick = Make("click").AddComponent<AudioSource>();
		GameObject stand = Make("cars");
		garage.cars = new GameObject[5];
		GameObject[][] decals = new GameObject[5][];
		for (int car = 0; car < 5; car++)
		{
			garage.cars[car] = Make(carNames[car], stand, false);
			Make(carNames[car] + " body", garage.cars[car], true, "carBody").AddComponent<MeshRenderer>();
			foreach (string wheel in wheelNames)
			{
				Make(carNames[car] + " " + wheel, garage.cars[car], true, "wheels").AddComponent<MeshRenderer>();
			}
			decals[car] = Decals(carNames[car], garage.cars[car]);
		}
		PaintsAndDecals(garage, decals);
		garage.wheels = RimMaterials();
		garage.smoothFollowObject = Place("cameraRig", 0, 5, -10);
		garage.smoothFollowObject.AddComponent<Camera>();
		garage.smoothFollowObject.AddComponent<SmoothFollowOld>().SetTarget(stand.transform);
		garage.wheelTarget = Place("wheelTarget", -1.6f, 0.4f, 1.3f);
		garage.changeCarTarget = Place("changeCarTarget", 5, 1.5f, 0);
		garage.changeCarTarget2 = Place("changeCarTarget2", 0, 6, -20);
		garage.decalTarget = Place("decalTarget", 0.9f, 0.8f, 0);
		garage.priceFont = new Font();

		GameObject canvas = Make("Canvas");
		garage.currency = MakeText("SP", canvas);
		garage.mainMenuButton = MakeButton("backMain", canvas, garage.ButtonHandler).gameObject;
		garage.custompanel = Make("custompanel", canvas);
		garage.colorBtn = MakeButton("color", garage.custompanel, garage.ButtonHandler);
		garage.rimBtn = MakeButton("wheels", garage.custompanel, garage.ButtonHandler);
		// Tagged "wheels", so the garage paints it with the rims every frame.
		garage.rimBtn.gameObject.AddComponent<MeshRenderer>();
		garage.decalBtn = MakeButton("decals", garage.custompanel, garage.ButtonHandler);

		garage.mainPanel = Make("mainPanel", canvas);
		garage.prevCarButton = MakeButton("prev", garage.mainPanel, garage.ButtonHandler).gameObject;
		garage.nextCarButton = MakeButton("next", garage.mainPanel, garage.ButtonHandler).gameObject;
		garage.lockImage = Make("lockImage", garage.mainPanel, false);
		garage.priceImage = Make("priceImage", garage.mainPanel, false);
		garage.price = MakeText("price", garage.mainPanel);
		garage.buyButton = MakeButton("buyVehicle", garage.mainPanel, button => garage.buyVehicle(), false).gameObject;
		garage.selectButton = MakeButton("levels", garage.mainPanel, garage.ButtonHandler, false).gameObject;

		garage.colorPanel = Make("colorPanel", canvas, false);
		foreach (string color in colorNames)
		{
			MakeButton(color, garage.colorPanel, garage.ButtonHandler);
		}
		garage.ColorLockImage = Make("ColorLockImage", garage.colorPanel, false);
		garage.colorPriceImage = Make("colorPriceImage", garage.colorPanel, false);
		garage.colorPrice = MakeText("colorPrice", garage.colorPanel);
		garage.buyColorButton = MakeButton("buyColor", garage.colorPanel, button => garage.buyColor(), false).gameObject;
		garage.selectColorButton = MakeButton("selectColor", garage.colorPanel, button => garage.selectColor(), false).gameObject;
		garage.colorSelectedBtn = Make("colorSelected", garage.colorPanel, false);
		MakeButton("backSelect", garage.colorPanel, garage.ButtonHandler);

		garage.rimPanel = Make("rimPanel", canvas, false);
		MakeButton("prevRim", garage.rimPanel, garage.ButtonHandler);
		MakeButton("nextRim", garage.rimPanel, garage.ButtonHandler);
		for (int rim = 1; rim <= 8; rim++)
		{
			int number = rim;
			MakeButton("rim" + rim, garage.rimPanel, button => garage.changeWheel(number));
		}
		garage.wheelLockImage = Make("wheelLockImage", garage.rimPanel, false);
		garage.wheelPriceImage = Make("wheelPriceImage", garage.rimPanel, false);
		garage.wheelPrice = MakeText("wheelPrice", garage.rimPanel);
		garage.buyWheelButton = MakeButton("buyRim", garage.rimPanel, button => garage.buyRim(), false).gameObject;
		garage.selectWheelButton = MakeButton("selectRim", garage.rimPanel, button => garage.selectRim(), false).gameObject;
		garage.wheelSelectedBtn = Make("wheelSelected", garage.rimPanel, false);
		MakeButton("MainCamera", garage.rimPanel, garage.ButtonHandler);
		MakeButton("backRim", garage.rimPanel, garage.ButtonHandler);

		garage.decalPanel = Make("decalPanel", canvas, false);
		for (int decal = 1; decal <= 3; decal++)
		{
			MakeButton("deca_" + decal, garage.decalPanel, garage.ButtonHandler);
		}
		garage.DecalLockImage = Make("DecalLockImage", garage.decalPanel, false);
		garage.decalPriceImage = Make("decalPriceImage", garage.decalPanel, false);
		garage.decalPrice = MakeText("decalPrice", garage.decalPanel);
		garage.buyDecalButton = MakeButton("buyDecal", garage.decalPanel, button => garage.buyDecal(), false).gameObject;
		garage.selectDecalButton = MakeButton("selectDecal", garage.decalPanel, button => garage.selectDecal(), false).gameObject;
		garage.decalSelectedBtn = Make("decalSelected", garage.decalPanel, false);
		MakeButton("backDecal", garage.decalPanel, garage.ButtonHandler);

		garage.notEnoughPanel = Make("notEnoughPanel", canvas, false);
		MakeButton("store", garage.notEnoughPanel, garage.ButtonHandler);
		MakeButton("closeNotEnoughPanel", garage.notEnoughPanel, button => garage.closeNotEnoughPanel());
		garage.storePanel = Make("storePanel", canvas, false);
		for (int pack = 1; pack <= 5; pack++)
		{
			int number = pack;
			MakeButton("pack" + pack, garage.storePanel, button => garage.buyStoreItem(number));
		}
		MakeButton("closeStorePanel", garage.storePanel, button => garage.closeStorePanel());
	}

	public static void LevelSelection()
	{
		LevelSelectionScript selection = Make("LevelSelection").AddComponent<LevelSelectionScript>();
		GameObject canvas = Make("Canvas");
		for (int level = 1; level <= 10; level++)
		{
			int number = level;
			MakeButton("level" + level, canvas, button => selection.selectLevel(number));
		}
		MakeButton("back", canvas, button => selection.backToGarage());
	}

	public static void GamePlay()
	{
		GameObject game = Make("GamePlay");
		GamePlayController controller = game.AddComponent<GamePlayController>();
		LevelController levels = game.AddComponent<LevelController>();
		GameObject player = Make("Player", null, true, "Player");
		player.AddComponent<Collider>();
		controller.carBodies = new GameObject[5];
		controller.carSirens = new GameObject[5];
		GameObject[][] decals = new GameObject[5][];
		for (int car = 0; car < 5; car++)
		{
			controller.carBodies[car] = Make(carNames[car], player, false, "carBody");
			controller.carBodies[car].AddComponent<MeshRenderer>();
			decals[car] = Decals(carNames[car], controller.carBodies[car]);
			controller.carSirens[car] = Make(carNames[car] + " siren", controller.carBodies[car], false);
		}
		PaintsAndDecals(controller, decals);
		controller.FrontLeft = Rims(wheelNames[0], player);
		controller.FrontRight = Rims(wheelNames[1], player);
		controller.BackLeft = Rims(wheelNames[2], player);
		controller.BackRight = Rims(wheelNames[3], player);
		controller.wheels = RimMaterials();
		controller.redLight = Make("redLight", player);
		controller.blueLight = Make("blueLight", player);
		controller.siren = Make("sirenLights", player);
		controller.sirenSound = Make("sirenSound").AddComponent<AudioSource>();

		controller.mainCamera = Place("mainCamera", 10, 12, 0);
		controller.mainCamera.AddComponent<Camera>();
		controller.mainCamera.AddComponent<SmoothFollowOld>().SetTarget(player.transform);
		GameObject arrestCamera = Make("arrestCamera", null, false);
		arrestCamera.AddComponent<Camera>();
		GameObject chaseCamera = Make("chaseCamera", null, false);
		chaseCamera.AddComponent<Camera>();
		controller.miniMapCamera = Place("miniMapCamera", 0, 100, 0).AddComponent<Camera>();
		controller.miniMapCamera.orthographicSize = 30;

		GameObject canvas = Make("Canvas");
		controller.price = MakeText("SP", canvas);
		Text timer = MakeText("timer", canvas);
		GameObject message = Make("message", canvas, false);
		controller.Controls = Make("Controls", canvas);
		MakeButton("Pause", controller.Controls, controller.ButtonController);
		MakeButton("siren", controller.Controls, controller.ButtonController);
		controller.mapButtons = Make("mapButtons", canvas);
		foreach (string tag in new[] { "zoomin", "zoomout", "map" })
		{
			MakeButton(tag, controller.mapButtons, controller.ButtonController);
		}
		controller.pauseLayer = Make("pauseLayer", canvas, false);
		foreach (string tag in new[] { "Resume", "Restart", "MainMenu" })
		{
			MakeButton(tag, controller.pauseLayer, controller.ButtonController);
		}
		controller.levelCompleteLayer = Make("levelCompleteLayer", canvas, false);
		foreach (string tag in new[] { "next", "garage" })
		{
			MakeButton(tag, controller.levelCompleteLayer, controller.ButtonController);
		}
		controller.levelFailLayer = Make("levelFailLayer", canvas, false);
		foreach (string tag in new[] { "Respawn", "Restart", "MainMenu" })
		{
			MakeButton(tag, controller.levelFailLayer, controller.ButtonController);
		}
		controller.worldMapLayer = Make("worldMapLayer", canvas, false);
		MakeButton("closeMap", controller.worldMapLayer, controller.ButtonController);

		levels.levels = new GameObject[10];
		for (int level = 0; level < 10; level++)
		{
			levels.levels[level] = Make("level " + (level + 1), null, false);
		}
		GameObject arrestScene = Make("arrestScene", null, false);
		GameObject firstDestination = Make("firstDestination");
		GameObject humvee = Make("humvee");
		GameObject redDestination = Make("redDestination");
		GameObject firstTarget = Make("firstTarget", null, false);
		// SceneTransition and FinalSceneTransition carry the same fields.
		MonoBehaviour[] zones =
		{
			Zone("arrestZone", "arrest").AddComponent<SceneTransition>(),
			Zone("chaseZone", "chase").AddComponent<SceneTransition>(),
			Zone("finalZone", "final").AddComponent<SceneTransition>(),
			Zone("finishZone", "final").AddComponent<FinalSceneTransition>()
		};
		foreach (dynamic zone in zones)
		{
			zone.userControls = controller.Controls;
			zone.arrestScene = arrestScene;
			zone.cameraToVanish = controller.mainCamera;
			zone.cameraToAppear = arrestCamera;
			zone.mapButtons = controller.mapButtons;
			zone.firstDestination = firstDestination;
			zone.humvee = humvee;
			zone.redDestination = redDestination;
			zone.firstTarget = firstTarget;
			zone.text = timer;
		}

		ChaseCamera trigger = Zone("chaseTrigger", "Untagged").AddComponent<ChaseCamera>();
		Zone("stone", "Stone");
		GameObject chaseCar = Zone("chaseCar", "chaseCar");
		ChaseCamera follower = chaseCar.AddComponent<ChaseCamera>();
		follower.enabled = false;
		chaseCar.AddComponent<NavMeshAgent>().enabled = false;
		foreach (ChaseCamera chase in new[] { trigger, follower })
		{
			chase.cameraToVanish = controller.mainCamera;
			chase.cameraToAppear = chaseCamera;
			chase.userControls = controller.Controls;
			chase.mapButtons = controller.mapButtons;
		}

		GameObject traffic = Zone("trafficCar", "Untagged");
		traffic.transform.position = new Vector3(0, 0, 50);
		traffic.transform.eulerAngles = new Vector3(0, 90, 0);
		traffic.AddComponent<CharacterForward>().speed = 10;
		DestroySignal signal = Zone("signal", "Untagged").AddComponent<DestroySignal>();
		signal.text = message;
		signal.canvas = canvas;
		DestroyBuilding building = Zone("building", "Untagged").AddComponent<DestroyBuilding>();
		building.text = message;
		building.canvas = canvas;
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject made = new GameObject(name);
		made.tag = tag;
		made.transform.SetParent(parent?.transform);
		made.SetActive(active);
		return made;
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject made = Make(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static GameObject Zone(string name, string tag)
	{
		GameObject zone = Make(name, null, true, tag);
		zone.AddComponent<Collider>();
		return zone;
	}

	static Button MakeButton(string name, GameObject parent, Action<Button> onClick, bool active = true)
	{
		Button button = Make(name, parent, active, name).AddComponent<Button>();
		button.onClick.AddListener(() => onClick(button));
		return button;
	}

	static Text MakeText(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	static GameObject[] Decals(string car, GameObject parent)
	{
		GameObject[] decals = new GameObject[3];
		for (int decal = 0; decal < 3; decal++)
		{
			decals[decal] = Make(car + " decal " + (decal + 1), parent, false);
		}
		return decals;
	}

	static GameObject[] Rims(string wheel, GameObject parent)
	{
		GameObject[] rims = new GameObject[8];
		for (int rim = 0; rim < 8; rim++)
		{
			rims[rim] = Make(wheel + " rim " + (rim + 1), parent, false, "wheels");
			rims[rim].AddComponent<MeshRenderer>();
		}
		return rims;
	}

	/// <summary>
	/// CarSelectionScript and GamePlayController name each car's decals and paints alike.
	/// </summary>
	static void PaintsAndDecals(dynamic script, GameObject[][] decals)
	{
		script.porcheDecals = decals[0];
		script.chevyDecals = decals[1];
		script.ferrariDecals = decals[2];
		script.lamboDecals = decals[3];
		script.audiDecals = decals[4];
		script.porche = Paints(carNames[0]);
		script.chevy = Paints(carNames[1]);
		script.ferrari = Paints(carNames[2]);
		script.lambo = Paints(carNames[3]);
		script.audi = Paints(carNames[4]);
	}

	static Material[] Paints(string car)
	{
		return Array.ConvertAll(colorNames, color => new Material(car + " " + color));
	}

	static Material[] RimMaterials()
	{
		Material[] rims = new Material[8];
		for (int rim = 0; rim < 8; rim++)
		{
			rims[rim] = new Material("rim " + (rim + 1));
		}
		return rims;
	}
}
