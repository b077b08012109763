// RUNS EACH MISSION, THE MAP AND THE QUALITY LEVELS ON THE SCENES OF Scenes.cs AND PRINTS WHAT
// THE PLAYER WOULD SEE
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// MAIN BUILDS EACH SCENE WITH Scenes, RUNS IT WITH Engine.Frame AT A FIXED deltaTime, SENDS THE
/// MESSAGES PHYSICS WOULD SEND, CALLS THE MISSION METHODS DIRECTLY AND PRINTS Config AND THE HUD.
/// </summary>
public static class Program
{
	/// <summary>
	/// LOOKED UP ON EACH CALL BECAUSE EVERY Scenes BUILDER CALLS Engine.Reset AND MAKES A NEW
	/// CAMERA. A Write KEPT FROM EARLIER WOULD BELONG TO AN OLD SCENE.
	/// </summary>
	static Write Hud()
	{
		return GameObject.Find("Main Camera").GetComponent<Write>();
	}

	/// <summary>
	/// Engine.Frame CLEARS GUI.drawn FIRST, SO THIS HOLDS ONLY THE LAST FRAME'S TEXTURE NAMES AND
	/// LABELS. EMPTY LABELS, SUCH AS AN EMPTY topLeft, ARE LEFT OUT.
	/// </summary>
	static string Drawn()
	{
		return string.Join(", ",GUI.drawn.Select(d => d.what).Where(w => w != string.Empty));
	}

	/// <summary>
	/// Engine.Reset CLEARS OBJECTS AND PREFS BUT NOT THE STATICS, AND Scenes.Play RESETS ONLY
	/// currentMISSION AND Step. SO winScore, winNbStar, THE SCORES AND healthPunzer CARRY OVER
	/// UNLESS A MISSION SCRIPT SETS THEM.
	/// </summary>
	static void Main()
	{
		// CHECKPOINT RACE, THEN THE TYPE 33 COURSE
		Scenes.Checkpoints(1);
		GameObject player = GameObject.Find("Player");
		// THE FIRST FRAME RUNS EVERY Awake, THEN EVERY Start, BEFORE ANY Update OR OnGUI, SO THE
		// MISSION'S FIRST HUD TEXT IS ALREADY IN THIS FRAME'S DRAWS.
		Engine.Frame(0.1f);
		Console.WriteLine("race: " + Drawn());
		// THE CHECKPOINTS ARE TOUCHED IN CHAIN ORDER, Check1 FIRST, AS Scenes.Checkpoints LINKS
		// THEM BY nextCheck. EACH ONE COMES AFTER 30 FRAMES OF 0.1 S, WHICH IS 3 S.
		for(int i=1;i<=4;i++)
		{
			Scenes.Frames(30,0.1f);
			Scenes.Touch(GameObject.Find("Check"+i),player);
			Console.WriteLine("race: Check" + i + " passed, beacon on " + Hud().beaconTarget.name + ", HUD: " + Hud().topLeft);
		}
		Clignote pad = GameObject.Find("EndMission").GetComponent<Clignote>();
		Console.WriteLine("race: time " + Config.winScore + ", stars " + Config.winNbStar + ", pad warning " + pad.isWarning + ", copter set at " + Config.ForcePositionCopter);

		CheckMain course = Scenes.Checkpoints(2);
		player = GameObject.Find("Player");
		Engine.Frame(0.1f);
		Scenes.Touch(GameObject.Find("Star1"),player);
		Scenes.Touch(GameObject.Find("Star2"),player);
		Scenes.Touch(GameObject.Find("Star3"),player);
		Scenes.Touch(GameObject.Find("Cone"),player);
		course.MissionOK();
		Console.WriteLine("course: 3 stars and a cone, score " + Config.winScore + ", stars " + Config.winNbStar);

		// BRIDGE AND CRASH
		NoescapeMain bridge = Scenes.NoEscape(3);
		Engine.Frame(0.1f);
		Console.WriteLine("bridge: " + Hud().topLeft);
		// isOUT(true) IS WHAT AIMain.CarDestroy SENDS TO "Mission". HERE IT IS CALLED WITHOUT ANY
		// OPPONENT IN THE SCENE.
		bridge.isOUT(true);
		bridge.isOUT(true);
		bridge.isOUT(false);
		bridge.finishOK();
		bridge.finishOK();
		// tabStar GOES BY POSITION IN Config.MISSIONS, SO MISSION 3 IS ITS THIRD ENTRY.
		Console.WriteLine("bridge: 3 out, 2 finished: score " + Config.winScore + ", stars " + Config.winNbStar + ", tabStar " + string.Join(" ",GameObject.Find("Missions").GetComponent<ManageMission>().tabStar) + ", Step " + Config.Step);
		NoescapeMain crash = Scenes.NoEscape(4);
		Engine.Frame(0.1f);
		Console.WriteLine("crash: " + Hud().topLeft);
		for(int i=0;i<4;i++)
		{
			crash.finishOK();
		}
		Engine.Frame(0.1f);
		Console.WriteLine("crash: none out: Step " + Config.Step + ", HUD: " + Drawn());

		// CAPTURE
		NoEscapeMagnet capture = Scenes.Capture();
		Engine.Frame(0.1f);
		Aimant aimant = GameObject.Find("Aimant").GetComponent<Aimant>();
		// GameObject.Find SKIPS INACTIVE OBJECTS, SO A BEACON THAT HAS BEEN SWITCHED OFF PRINTS
		// false.
		Console.WriteLine("capture: " + Hud().topLeft + ", beacon shown " + (GameObject.Find("Beacon") != null));
		for(int i=1;i<=2;i++)
		{
			// THE CAR'S COLLIDER REACHES Aimant.OnTriggerEnter. IT HOLDS A FREE, UNFINISHED CAR,
			// PARENTS IT UNDER THE MAGNET AND CALLS CarDestroy, WHICH SENDS isOUT(true).
			Scenes.Touch(aimant.gameObject,GameObject.Find("Car"+i));
			Console.WriteLine("capture: magnet holds " + aimant.holded.name + ", caught " + Config.currentScore);
			// PlayerMoveCopter2 PASSES THE BUTTON TO myEscapeMagnet, OR ELSE TO myEscapeRocket.
			// Scenes SETS NEITHER, SO THE BUTTON ACTS ONLY ONCE ONE HAS BEEN FILLED IN.
			GameObject.Find("Player").GetComponent<PlayerMoveCopter2>().SecondBT();
			Console.WriteLine("capture: second button, magnet holds " + (aimant.holded ? aimant.holded.name : "nothing"));
		}
		capture.finishOK();
		pad = GameObject.Find("EndMissionCopter").GetComponent<Clignote>();
		string blinks = string.Empty;
		// SUPPOSE THE WARNING WAS TURNED ON WITH mytime RESTARTED AT 0. SIX 0.25 S FRAMES THEN
		// GIVE (int)(mytime/0.5) = 0,1,1,2,2,3, SO THE PAD READS "off on on off off on". WITHOUT
		// THE WARNING IT STAYS on.
		for(int i=0;i<6;i++)
		{
			Engine.Frame(0.25f);
			blinks = blinks + (pad.renderer.enabled ? "on " : "off ");
		}
		Console.WriteLine("capture: Car3 escaped: stars " + Config.winNbStar + ", beacon shown " + (GameObject.Find("Beacon") != null) + ", HUD: " + Hud().topLeft + ", pad " + blinks);

		// TANK CHASE, AND A CAR HIT BY A ROCKET
		NoEscapeRocket chase = Scenes.Tank();
		Engine.Frame(0.1f);
		NoEscapeOne car = GameObject.Find("Car").GetComponent<NoEscapeOne>();
		GameObject rocket = Scenes.Rocket();
		for(int i=0;i<2;i++)
		{
			Scenes.Hit(car.gameObject,rocket);
			Console.WriteLine("car: rocket hit, pushed " + car.rigidbody.velocity + ", dead " + car.isDead + ", out " + Config.currentScore2);
		}
		Console.WriteLine("tank: " + Hud().topLeft + ", distance " + chase.distanceText.text + ", locked " + (chase.myRockets.currentTarget != null));
		player = GameObject.Find("Player");
		player.GetComponent<PlayerMoveCopter2>().SecondBT();
		Console.WriteLine("tank: rocket without lock, health " + NoEscapeRocket.healthPunzer);
		GameObject.Find("Main Camera").transform.position = new Vector3(0,0,220);
		Scenes.Frames(100,0.1f);
		Console.WriteLine("tank: camera at 80 m, locked " + (chase.myRockets.currentTarget != null) + ", target " + chase.targetUI.GetComponent<UnityEngine.UI.Image>().sprite.name);
		// EACH LOCKED ROCKET TAKES WeaponSystem.damage = 25 OFF healthPunzer, SO STARTING FROM 100
		// THIS LOOP FIRES FOUR.
		while(NoEscapeRocket.healthPunzer > 0)
		{
			player.GetComponent<PlayerMoveCopter2>().SecondBT();
			Console.WriteLine("tank: rocket, health " + NoEscapeRocket.healthPunzer);
		}
		Engine.Frame(0.1f);
		Console.WriteLine("tank: destroyed, driving " + chase.aicar.driving + ", fire " + chase.DestroyFire.activeSelf + ", time " + Config.winScore + ", stars " + Config.winNbStar + ", tabStar " + string.Join(" ",GameObject.Find("Missions").GetComponent<ManageMission>().tabStar));

		// MAP, OUTSIDE A MISSION
		MapGui map = Scenes.Map(0);
		map.StartMe();
		Engine.Frame(0.1f);
		Console.WriteLine("map: minimap " + Drawn());
		GameObject.Find("Missions").GetComponent<ManageMission>().tabStar = new int[] { 3, 1, 2, 0, 0, 3 };		// AS SAVED
		map.wholemapShow();
		Scenes.Frames(3,0.1f);
		Console.WriteLine("map: full map " + Drawn());
		Console.WriteLine("map: mapClick set " + PlayerPrefs.HasKey("mapClick"));
		map.wholemapHide();
		Scenes.Frames(3,0.1f);
		Console.WriteLine("map: back to the minimap " + Drawn());

		// QUALITY
		foreach(int q in new int[] { -1, 0, 1 })
		{
			ManageQuality quality = Scenes.Quality(q);
			Engine.Frame(0.1f);
			Terrain t = GameObject.Find("Terrain2").GetComponent<Terrain>();
			Console.WriteLine("quality " + q + ": pixel error " + t.heightmapPixelError + ", base map " + t.basemapDistance + ", trees " + t.treeDistance + "/" + t.treeBillboardDistance + "/" + t.treeCrossFadeLength + ", grass " + t.detailObjectDensity + "/" + t.detailObjectDistance + ", far clip " + Camera.main.farClipPlane + ", objects " + Config.ObjectDistance + ", filtering " + QualitySettings.anisotropicFiltering);
			if(q == 1)
			{
				quality.SetQuality(0.5f);
				Console.WriteLine("SetQuality(0.5): trees " + t.treeDistance + "/" + t.treeBillboardDistance + "/" + t.treeCrossFadeLength + ", far clip " + Camera.main.farClipPlane);
				string flags = string.Empty;
				for(int i=0;i<8;i++)
				{
					Engine.Frame(0.25f);
					flags = flags + (Config.refreshObjectQuality ? "1" : "0");
				}
				Console.WriteLine("refresh flag over 8 frames of 0.25 s: " + flags);
			}
		}
	}
}
