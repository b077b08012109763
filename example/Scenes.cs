// THE HOST'S PART ON THE STAND-IN OF stubs/: EACH METHOD BUILDS ONE SCENE AS UNITY WOULD LOAD IT,
// WITH THE VALUES THE INSPECTOR WOULD SET. THE TESTS BUILD THEIR SCENES HERE TOO.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static GameObject Obj(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}

	static Texture Tex(string name)
	{
		return new Texture { name = name };
	}

	// THE GAME STARTS A MISSION SO; ID 0 IS NO MISSION
	public static void Play(int id)
	{
		Config.currentMISSION = id == 0 ? null : Config.MISSIONS[Utils.MissionGetPosFromId(id)];
		Config.Step = id == 0 ? 0 : 1;
	}

	// WHAT PHYSICS SENDS WHEN THE COLLIDER OF by ENTERS THE TRIGGER
	public static void Touch(GameObject trigger, GameObject by)
	{
		trigger.SendMessage("OnTriggerEnter",by.GetComponent<Collider>());
	}

	// WHAT PHYSICS SENDS WHEN by COLLIDES WITH obj
	public static void Hit(GameObject obj, GameObject by)
	{
		obj.SendMessage("OnCollisionEnter",new Collision { gameObject = by });
	}

	public static void Frames(int n, float deltaTime)
	{
		for(int i=0;i<n;i++)
		{
			Engine.Frame(deltaTime);
		}
	}

	// IN EVERY SCENE: THE HUD ON THE CAMERA, THE PLAYER ON LAYER 8, "Missions" AND "Mission"
	static GameObject Scene(int id)
	{
		Engine.Reset();
		Play(id);
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<Write>();
		GameObject player = Obj("Player");
		player.layer = 8;
		player.AddComponent<Collider>();
		player.AddComponent<PlayerMoveCopter2>();
		Obj("Missions").AddComponent<ManageMission>();
		GameObject mission = Obj("Mission");
		mission.AddComponent<AudioSource>();
		return mission;
	}

	// A CHAIN OF FOUR CHECKPOINTS, STARS UNDER THE MISSION, A CONE, GRASS AND THE PAD
	public static CheckMain Checkpoints(int id)
	{
		GameObject mission = Scene(id);
		GameObject pad = Obj("EndMission");
		pad.AddComponent<Renderer>();
		pad.AddComponent<Clignote>();
		CheckMain main = mission.AddComponent<CheckMain>();
		main.audioStar = mission.AddComponent<AudioSource>();
		main.ForcePosHeli = Obj("ForcePosHeli").transform;
		main.ForcePosHeli.position = new Vector3(120,5,-40);
		for(int i=4;i>0;i--)
		{
			GameObject g = Obj("Check"+i);
			g.AddComponent<Renderer>();
			if(i==1)
			{
				Obj("torusgrand",g.transform).AddComponent<Renderer>();
			}
			CheckWarn check = g.AddComponent<CheckWarn>();
			check.color1 = new Color(1,0.5f,0);
			check.color2 = new Color(1,1,1);
			check.nextCheck = main.firstCheck;
			main.firstCheck = check;
		}
		for(int i=1;i<=3;i++)
		{
			Obj("Star"+i,mission.transform).AddComponent<CheckStar>();
		}
		Obj("Cone").AddComponent<ConeTouched>();
		Obj("Grass").AddComponent<GrassTouched>();
		return main;
	}

	// BRIDGE (ID 3) OR CRASH (ID 4)
	public static NoescapeMain NoEscape(int id)
	{
		return Scene(id).AddComponent<NoescapeMain>();
	}

	// CAPTURE: THE MAGNET UNDER THE PLAYER, THE PAD, THE BEACON AND THREE OPPONENTS
	public static NoEscapeMagnet Capture()
	{
		GameObject mission = Scene(5);
		GameObject pad = Obj("EndMissionCopter");
		pad.AddComponent<Renderer>();
		pad.AddComponent<Clignote>();
		NoEscapeMagnet magnet = mission.AddComponent<NoEscapeMagnet>();
		magnet.audioOk = mission.AddComponent<AudioSource>();
		magnet.myBeacon = Obj("Beacon");
		magnet.myRockets = Obj("Aimant",GameObject.Find("Player").transform).AddComponent<Aimant>();
		for(int i=1;i<=3;i++)
		{
			GameObject car = Obj("Car"+i);
			car.AddComponent<Collider>();
			car.AddComponent<AIMain>();
		}
		return magnet;
	}

	// TANK CHASE: THE TANK DRIVES OFF FROM THE BEACON 300 M AWAY; A CAR THAT ROCKETS CAN DESTROY
	public static NoEscapeRocket Tank()
	{
		GameObject mission = Scene(13);
		NoEscapeRocket chase = mission.AddComponent<NoEscapeRocket>();
		chase.audioOk = mission.AddComponent<AudioSource>();
		chase.myRockets = GameObject.Find("Player").AddComponent<WeaponSystem>();
		GameObject tank = Obj("Tank");
		tank.transform.position = new Vector3(0,0,300);
		chase.aicar = tank.AddComponent<CarAIControlLighto>();
		chase.bodyFix = tank.AddComponent<Renderer>();
		chase.bodyFix.isVisible = true;
		chase.target = tank.transform;
		Obj("Beacon").transform.position = new Vector3(0,0,300);
		chase.targetUI = Obj("TargetUI");
		chase.targetUI.AddComponent<UnityEngine.UI.Image>();
		chase.targetUI.AddComponent<UnityEngine.UI.Outline>();
		chase.crossHair = Obj("CrossHair");
		chase.distanceText = Obj("Distance").AddComponent<UnityEngine.UI.Text>();
		chase.capture = Obj("Capture").AddComponent<captureTargeto>();
		chase.DestroyFire = Obj("DestroyFire");
		chase.DestroyFire.SetActive(false);
		chase.sprite1 = new Sprite { name = "target" };
		chase.sprite2 = new Sprite { name = "locked" };
		chase.autoRocketDist = 100;
		GameObject car = Obj("Car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<AIMain>();
		car.AddComponent<NoEscapeOne>();
		return chase;
	}

	// A ROCKET FIRED BY THE PLAYER
	public static GameObject Rocket()
	{
		GameObject rocket = Obj("Rocket");
		rocket.tag = "Rocket";
		rocket.layer = 8;
		return rocket;
	}

	// MAP: A MARKER OF EACH MISSION UNDER "Missions", THE MAP BUTTON, THE GARAGE BUTTON, AND IN
	// MISSION 1 THE TUTORIAL
	public static MapGui Map(int id)
	{
		Scene(id);
		Config.guiskin = new GUISkin();
		foreach(OneMission m in Config.MISSIONS)
		{
			GameObject marker = Obj("Marker"+m.Id,GameObject.Find("Missions").transform);
			marker.transform.position = new Vector3(m.Id*100-700,0,m.Id*60-400);
			marker.AddComponent<StartMission>().ID = m.Id;
		}
		GameObject map = Obj("Map");
		map.AddComponent<AudioSource>();
		map.AddComponent<GuiButtonRect>().myRect = new Rect(Screen.width-200,0,200,200);
		MapGui gui = map.AddComponent<MapGui>();
		gui.txtMap = Tex("map");
		gui.txtMapWithLevels = Tex("minimap");
		gui.txtPlayer = Tex("player");
		gui.txtStarOn = Tex("starOn");
		gui.txtStarOff = Tex("starOff");
		gui.txtLevels = Enumerable.Range(1,13).Select(i => Tex("level"+i)).ToArray();
		gui.sizeUp = 1;
		gui.sizeUps = Enumerable.Repeat(1f,13).ToArray();
		gui.wWholeLevelsN = new float[13];
		gui.garageButton = Obj("Garage");
		if(id == 1)
		{
			gui.tutorial = Obj("Tutorial").AddComponent<Tutorial>();
			gui.tutorial.clickHint = Obj("ClickHint");
		}
		return gui;
	}

	// QUALITY: TWO TERRAINS AND THE MAIN CAMERA
	public static ManageQuality Quality(int quality)
	{
		Scene(0);
		Config.Quality = quality;
		Obj("Terrain1").AddComponent<Terrain>();
		Obj("Terrain2").AddComponent<Terrain>();
		return Obj("Quality").AddComponent<ManageQuality>();
	}
}
