/*
 * Drives scenes built by the Scenes helpers through simulated time with Engine.Frame, then checks
 * the results in the shared Config, Hud, GUI and PlayerPrefs state. Each test builds one scene,
 * advances time, and sends touches, hits or messages before asserting on scores, star counts, Step
 * or drawn sizes. Some tests reset Config fields such as winNbStar or Step first, so that a value
 * left over cannot satisfy or block the assertion.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// THE RULES THAT THE MISSIONS, THE MAP AND THE QUALITY REST ON
public partial class Tests
{
	[Fact]
	public void RaceTimeRoundedOverStar2GetsOneStar()
	{
		Scenes.Checkpoints(1);
		// 30.06 seconds pass before the four checkpoints are touched, and the expected score
		// "30.1" shows the time is kept to one decimal before the stars are chosen.
		Engine.Frame(30.06f);
		for(int i=1;i<=4;i++) Scenes.Touch(GameObject.Find("Check"+i),Player);
		Assert.Equal("30.1",Config.winScore);
		Assert.Equal(1,Config.winNbStar);
	}

	[Theory]
	[InlineData(6,3)]
	[InlineData(3,1)]
	public void CourseStarsAreMinimumCounts(int count, int stars)
	{
		CheckMain course = Scenes.Checkpoints(2);
		Engine.Frame(0.1f);
		// The score is set directly, so the stars depend only on count: 6 gives 3 and 3 gives 1.
		Config.currentScore = count;
		course.MissionOK();
		Assert.Equal(stars,Config.winNbStar);
	}

	// BRIDGE (3) AND CAPTURE (5): THE OTHERS OF opt2 FINISH; NONE OUT LOSES
	[Theory]
	[InlineData(3,2,2)]
	[InlineData(3,1,1)]
	[InlineData(5,2,2)]
	[InlineData(5,1,1)]
	[InlineData(5,0,0)]
	public void OutCountsAreMinimums(int id, int outs, int stars)
	{
		if(id == 5) Scenes.Capture();
		else Scenes.NoEscape(id);
		Engine.Frame(0.1f);
		Config.winNbStar = 0;
		GameObject mission = GameObject.Find("Mission");
		// Of the opt2 members, the first outs receive isOUT and the rest receive finishOK. For
		// example, id 5 with outs 1 gives one out and one star.
		for(int i=0;i<Config.currentMISSION.opt2;i++) mission.SendMessage(i < outs ? "isOUT" : "finishOK",false);
		Assert.Equal(stars,Config.winNbStar);
		// The expected Step is 3 when no star was won. Otherwise it is 2 for the bridge and 1 for
		// capture.
		Assert.Equal(stars == 0 ? 3 : id == 3 ? 2 : 1,Config.Step);
	}

	[Theory]
	[InlineData(60.9f,3)]
	[InlineData(90.5f,2)]
	[InlineData(91f,1)]
	public void TankTimesAreMaximums(float seconds, int stars)
	{
		Scenes.Tank();
		GameObject.Find("Main Camera").transform.position = new Vector3(0,0,250);
		Engine.Frame(seconds);
		// Four SecondBT calls follow the elapsed time, and a zero-length frame lets the result
		// register. At 60.9 s the run earns 3 stars, at 90.5 s 2, and at 91 s 1.
		for(int i=0;i<4;i++) Player.GetComponent<PlayerMoveCopter2>().SecondBT();
		Engine.Frame(0);
		Assert.Equal(stars,Config.winNbStar);
	}

	[Fact]
	public void CheckpointEventsIgnoredUnlitOffLayerOrAfterTheEnd()
	{
		Scenes.Checkpoints(1);
		Engine.Frame(0.1f);
		GameObject check1 = GameObject.Find("Check1");
		// Check2 is touched out of order, then a player on layer 0 touches Check1, and a cone and
		// a star are touched too; the star must survive.
		Scenes.Touch(GameObject.Find("Check2"),Player);
		Player.layer = 0;
		Scenes.Touch(check1,Player);
		Scenes.Touch(GameObject.Find("Cone"),Player);
		Scenes.Touch(GameObject.Find("Star1"),Player);
		Assert.NotNull(GameObject.Find("Star1"));
		Player.layer = 8;
		// With Step at 2, touches must change neither the score, the beacon target nor Check1.
		Config.Step = 2;
		Scenes.Touch(check1,Player);
		Scenes.Touch(GameObject.Find("Grass"),Player);
		Assert.Equal(0,Config.currentScore);
		Assert.Equal(check1.transform,Hud.beaconTarget);
		Assert.True(check1.activeSelf);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(5)]
	[InlineData(13)]
	public void MissionEventsIgnoredAfterTheEnd(int id)
	{
		if(id == 3) Scenes.NoEscape(id);
		else if(id == 5) Scenes.Capture();
		else Scenes.Tank();
		Engine.Frame(0.1f);
		// Step 3 is set before the messages, so currentScore2 must stay 0.
		Config.Step = 3;
		GameObject.Find("Mission").SendMessage("isOUT",true);
		GameObject.Find("Mission").SendMessage("finishOK",null);
		Assert.Equal(0,Config.currentScore2);
	}

	[Fact]
	public void CourseKeepsNoTime()
	{
		Scenes.Checkpoints(2);
		Config.winNbStar = 0;
		Engine.Frame(5);
		for(int i=1;i<=4;i++) Scenes.Touch(GameObject.Find("Check"+i),Player);
		Assert.Equal("0",Config.winScore);
		Assert.Equal(0,Config.winNbStar);
		Assert.True(GameObject.Find("EndMission").GetComponent<Clignote>().isWarning);
	}

	[Theory]
	[InlineData("Rocket",0,false)]
	[InlineData("Untagged",8,false)]
	[InlineData("Rocket",8,true)]
	public void CarNotDestroyedFinishedOrByOtherThanARocket(string tag, int layer, bool finished)
	{
		Scenes.Tank();
		Engine.Frame(0.1f);
		GameObject car = GameObject.Find("Car");
		// Each case fails one condition: the wrong layer, the wrong tag, or an already finished
		// car.
		car.GetComponent<AIMain>().isFinnish = finished;
		GameObject by = Scenes.Obj("Shot");
		by.tag = tag;
		by.layer = layer;
		Scenes.Hit(car,by);
		Assert.False(car.GetComponent<NoEscapeOne>().isDead);
		Assert.Equal(0,Config.currentScore2);
	}

	[Fact]
	public void OtherQualityLeavesSettingsAndRefreshFlagsOneFrameASecond()
	{
		Scenes.Quality(2);
		string flags = string.Empty;
		for(int i=0;i<6;i++)
		{
			Engine.Frame(0.25f);
			flags = flags + (Config.refreshObjectQuality ? "1" : "0");
		}
		// Over six quarter-second frames, the refresh flag is expected on the first and sixth
		// frames only.
		Assert.Equal("100001",flags);
		Assert.Equal(0,GameObject.Find("Terrain1").GetComponent<Terrain>().treeDistance);
		Assert.Equal(1000,Camera.main.farClipPlane);
	}

	[Fact]
	public void MapTurnsBackFromTheCurrentWidth()
	{
		MapGui map = Scenes.Map(0);
		map.StartMe();
		map.wholemapShow();
		Engine.Frame(0.05f);
		// The third argument sets the precision, so the widths 430 and 315 are compared to one
		// decimal place.
		Assert.Equal(430,GUI.drawn.Find(d => d.what == "map").rect.width,1);
		map.wholemapHide();
		Engine.Frame(0.05f);
		Assert.Equal(315,GUI.drawn.Find(d => d.what == "minimap").rect.width,1);
	}

	[Fact]
	public void MapTutorialAndFirstOpenOutsideAMission()
	{
		StringWriter log = new StringWriter();
		// Console output is captured to check which messages the map writes. Map(1) writes nothing
		// and leaves mapClick unset, while Map(0) sets it and logs the first click.
		Console.SetOut(log);
		MapGui map = Scenes.Map(1);
		map.StartMe();
		map.wholemapShow();
		Assert.Null(GameObject.Find("ClickHint"));
		map.wholemapHide();
		Assert.True(map.tutorial.clickedMinimap);
		Assert.False(map.garageButton.activeSelf);
		Assert.False(PlayerPrefs.HasKey("mapClick"));
		Assert.Equal(string.Empty,log.ToString());

		map = Scenes.Map(0);
		map.StartMe();
		map.wholemapShow();
		Assert.True(PlayerPrefs.HasKey("mapClick"));
		Assert.Contains("Open Map / First Click",log.ToString());
	}
}
