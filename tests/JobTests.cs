/*
 * THE TESTS MUST RUN ONE AT A TIME, AS THE ASSEMBLY ATTRIBUTE MAKES THEM, BECAUSE THEY SHARE
 * STATICS: Config, GameObject.all, GUI.drawn AND NoEscapeRocket.healthPunzer. EACH DRIVES ITS
 * SCENE WITH Engine.Frame, TRIGGER AND COLLISION MESSAGES OR DIRECT CALLS, THEN CHECKS Config, THE
 * HUD, tabStar OR WHAT WAS DRAWN. THE HELPERS LOOK THEIR OBJECTS UP ON EACH USE.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// ONE TEST FOR EACH MISSION, THE MAP AND THE QUALITY. EACH TEST BUILDS ITS SCENE WITH THE
// EXAMPLE'S Scenes, WHICH RESETS THE STAND-IN
public partial class Tests
{
	static GameObject Player => GameObject.Find("Player");
	static Write Hud => GameObject.Find("Main Camera").GetComponent<Write>();
	static int[] TabStar => GameObject.Find("Missions").GetComponent<ManageMission>().tabStar;
	static string[] Drawn => GUI.drawn.Select(d => d.what).Where(w => w != string.Empty).ToArray();

	// THE RACE: THE CHAIN IN ORDER, 7.5 S BEFORE EACH CHECKPOINT, touched ON THE WAY
	static void Race(float firstFrame, string touched)
	{
		Scenes.Checkpoints(1);
		Engine.Frame(firstFrame);
		for(int i=1;i<=4;i++)
		{
			// FOUR GAPS OF 7.5 S MAKE 30 S OF FRAME TIME FROM THE FIRST FRAME TO THE LAST
			// CHECKPOINT.
			Engine.Frame(7.5f);
			// THE EXTRA TOUCH COMES AFTER Check1 AND BEFORE Check2.
			if(touched != null && i == 2) Scenes.Touch(GameObject.Find(touched),Player);
			Scenes.Touch(GameObject.Find("Check"+i),Player);
		}
	}

	[Fact]
	public void RaceEndsOnThePadWithStarsFromTheRoundedTime()
	{
		Race(0.04f,null);
		Renderer pad = GameObject.Find("EndMission").GetComponent<Renderer>();
		// EACH 0.5 S FRAME ADDS ONE period TO mytime, SO THE PARITY OF (int)(mytime/0.5) FLIPS.
		// THE RENDERER THEREFORE CHANGES ONLY WHILE isWarning IS ON.
		Engine.Frame(0.5f);
		bool shown = pad.enabled;
		Engine.Frame(0.5f);
		Assert.NotEqual(shown,pad.enabled);
		Assert.Equal("Good Work ! Land on the pad",Hud.topLeft);
		Assert.Equal("30.0",Config.winScore);
		Assert.Equal(3,Config.winNbStar);
	}

	[Theory]
	[InlineData("Cone")]
	[InlineData("Grass")]
	public void ATouchCostsTheThirdStar(string touched)
	{
		Race(0.04f,touched);
		Assert.Equal(2,Config.winNbStar);
	}

	[Fact]
	public void CourseCountsEachStarOnceThenScores()
	{
		CheckMain course = Scenes.Checkpoints(2);
		Engine.Frame(0.1f);
		GameObject star = GameObject.Find("Star1");
		Scenes.Touch(star,Player);
		// THE SAME STAR IS TOUCHED TWICE, BUT THE SCORE OF 4 BELOW COUNTS IT ONCE, ALONG WITH TWO
		// MORE STARS AND THE CONE.
		Scenes.Touch(star,Player);
		Scenes.Touch(GameObject.Find("Star2"),Player);
		Scenes.Touch(GameObject.Find("Star3"),Player);
		Scenes.Touch(GameObject.Find("Cone"),Player);
		Assert.Equal(4,Config.currentScore);
		course.MissionOK();
		Assert.Equal(2,Config.winNbStar);
		Assert.Equal("4",Config.winScore);
	}

	[Fact]
	public void BridgeWinsWithItsStarsKeptAndCrashLosesWithNoneOut()
	{
		NoescapeMain bridge = Scenes.NoEscape(3);
		Engine.Frame(0.1f);
		// FIVE OUT MATCHES opt2 OF MISSION 3 IN Config.MISSIONS.
		for(int i=0;i<5;i++) bridge.isOUT(true);
		Assert.Equal(3,Config.winNbStar);
		Assert.Equal(2,Config.Step);
		Assert.Equal(3,TabStar[2]);
		// A WORSE RESULT: WinMission SEES THAT 1 IS NOT ABOVE tabStar[2] = 3, KEEPS THE 3, AND
		// STILL SETS Step TO 2.
		Config.winNbStar = 1;
		GameObject.Find("Missions").GetComponent<ManageMission>().WinMission();
		Assert.Equal(3,TabStar[2]);

		NoescapeMain crash = Scenes.NoEscape(4);
		Engine.Frame(0.1f);
		Assert.Equal("Crash all the gangsters !",Hud.topLeft);
		for(int i=0;i<4;i++) crash.finishOK();
		Engine.Frame(0.1f);
		Assert.Equal(3,Config.Step);
		Assert.Contains("All opponents are escaped...",Drawn);
	}

	[Fact]
	public void CaptureCatchesAndLetsGoToTheEnd()
	{
		Scenes.Capture();
		Engine.Frame(0.1f);
		Aimant aimant = GameObject.Find("Aimant").GetComponent<Aimant>();
		// Find SKIPS INACTIVE OBJECTS, SO null MEANS NO ACTIVE OBJECT NAMED "Beacon".
		Assert.Null(GameObject.Find("Beacon"));
		for(int i=1;i<=3;i++)
		{
			GameObject car = GameObject.Find("Car"+i);
			Scenes.Touch(aimant.gameObject,car);
			// THE HELD CAR MUST BE LET GO BY THE BUTTON, AS Aimant.DettachObj DOES, BECAUSE Aimant
			// HOLDS NOTHING NEW WHILE holded IS SET.
			Assert.Equal(aimant.transform,car.transform.parent);
			Player.GetComponent<PlayerMoveCopter2>().SecondBT();
			Assert.Null(car.transform.parent);
			Assert.Null(aimant.holded);
		}
		Assert.Equal(3,Config.winNbStar);
		Assert.NotNull(GameObject.Find("Beacon"));
		Assert.True(GameObject.Find("EndMissionCopter").GetComponent<Clignote>().isWarning);
	}

	[Fact]
	public void TankLocksInRangeAndRocketsWinByTime()
	{
		NoEscapeRocket chase = Scenes.Tank();
		Engine.Frame(0.1f);
		Assert.Equal("300 M",chase.distanceText.text);
		Player.GetComponent<PlayerMoveCopter2>().SecondBT();
		Assert.Equal(100,NoEscapeRocket.healthPunzer);
		// THE TANK STARTS AT z 300, SO THE CAMERA AT z 250 STARTS 50 M FROM IT, INSIDE
		// autoRocketDist = 100. Engine CALLS Update IN THE ORDER THE SCRIPTS WERE ADDED, SO THE
		// MISSION RUNS BEFORE THE TANK'S CarAIControlLighto IN EACH FRAME.
		GameObject.Find("Main Camera").transform.position = new Vector3(0,0,250);
		Engine.Frame(40);
		Assert.Equal(chase.target,chase.myRockets.currentTarget);
		// FOUR LOCKED ROCKETS OF damage 25 TAKE 100 DOWN TO 0.
		for(int i=0;i<4;i++) Player.GetComponent<PlayerMoveCopter2>().SecondBT();
		Assert.Equal(0,NoEscapeRocket.healthPunzer);
		Engine.Frame(0.1f);
		Assert.False(chase.aicar.driving);
		Assert.True(chase.DestroyFire.activeSelf);
		Assert.Equal("40",Config.winScore);
		Assert.Equal(3,TabStar[5]);
		Assert.Equal(2,Config.Step);
	}

	[Fact]
	public void RocketDestroysACarOnce()
	{
		Scenes.Tank();
		Engine.Frame(0.1f);
		NoEscapeOne car = GameObject.Find("Car").GetComponent<NoEscapeOne>();
		// A NEW ROCKET IS USED FOR EACH HIT. THE TEST EXPECTS ONE DESTRUCTION, SO currentScore2 IS
		// 1 AND THE PUSH IS NOT DOUBLED.
		Scenes.Hit(car.gameObject,Scenes.Rocket());
		Scenes.Hit(car.gameObject,Scenes.Rocket());
		Assert.True(car.isDead);
		Assert.Equal(20,car.rigidbody.velocity.y);
		// ONLY ITS SIZE IS CHECKED, SO A PUSH TO EITHER SIDE PASSES.
		Assert.Equal(40,System.Math.Abs(car.rigidbody.velocity.x));
		Assert.Equal(1,Config.currentScore2);
	}

	[Fact]
	public void MediumQualitySetsTerrainsAndCamera()
	{
		Scenes.Quality(0);
		Engine.Frame(0.1f);
		Terrain t = GameObject.Find("Terrain1").GetComponent<Terrain>();
		Assert.Equal(new float[] { 100, 750, 1250, 30, 15, 0, 0 },new[] { t.heightmapPixelError, t.basemapDistance, t.treeDistance, t.treeBillboardDistance, t.treeCrossFadeLength, t.detailObjectDensity, t.detailObjectDistance });
		Assert.Equal(2500,Camera.main.farClipPlane);
		Assert.Equal(500,Config.ObjectDistance);
		Assert.True(Config.refreshObjectQuality);
		Assert.Equal(AnisotropicFiltering.Enable,QualitySettings.anisotropicFiltering);
		// QualitySettings IS STATIC AND NOT CLEARED BY Engine.Reset, SO THE LOW SCENE HAS TO SET
		// Disable AGAIN ITSELF.
		Scenes.Quality(-1);
		Engine.Frame(0.1f);
		Assert.Equal(AnisotropicFiltering.Disable,QualitySettings.anisotropicFiltering);
	}

	[Fact]
	public void MapGrowsWithTheMarkersStarsAndShrinksBack()
	{
		MapGui map = Scenes.Map(0);
		map.StartMe();
		// THE 3 AND 2 SET HERE ARE THE 5 starOn COUNTED BELOW.
		TabStar[0] = 3;
		TabStar[2] = 2;
		Engine.Frame(0.1f);
		// Drawn DROPS THE HUD'S EMPTY topLeft LABEL, LEAVING ONLY THE MAP'S TEXTURES.
		Assert.Equal(new[] { "minimap", "player" },Drawn);
		map.wholemapShow();
		Assert.False(map.garageButton.activeSelf);
		Scenes.Frames(3,0.1f);
		// ONE LEVEL TEXTURE FOR EACH MISSION OF Config.MISSIONS, IN ITS ORDER: IDS 1 TO 5 AND 13.
		Assert.Equal(new[] { "level1", "level2", "level3", "level4", "level5", "level13" },Drawn.Where(d => d.StartsWith("level")));
		Assert.Equal(5,Drawn.Count(d => d == "starOn"));
		map.wholemapHide();
		Scenes.Frames(3,0.1f);
		Assert.Equal(new[] { "minimap", "player" },Drawn);
		Assert.True(map.garageButton.activeSelf);
	}
}
