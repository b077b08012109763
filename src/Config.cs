using UnityEngine;

// THE GAME SETTINGS AND THE STATE OF THE MISSION THAT RUNS
public static class Config
{
	public static bool DEBUG = false;

	public static OneMission currentMISSION;
	public static int Step;		// 0 NO MISSION, 1 THE MISSION RUNS, 2 WON (WinMission), 3 LOST (LostMission)
	public static string winScore = "0";
	public static float currentScore;
	public static float currentScore2;
	public static int winNbStar;

	public static Vector3 ForcePositionCopter;
	public static Quaternion ForceRotationCopter;

	// GRAPHICS
	public static int Quality = 1;		// -1 LOW, 0 MEDIUM, 1 HIGH
	public static float ObjectDistance;
	public static bool refreshObjectQuality;
	public static float refreshObjectQualityTime;
	public static GUISkin guiskin;
	public static float WidthRatio = 1;

	// MISSION TYPES: 1 CHECKPOINTS RACE, 33 CHECKPOINTS WITH STARS AND CONES, 2 BRIDGE OR CRASH, 3 CAPTURE WITH THE MAGNET, 4 TANK CHASE
	public static OneMission[] MISSIONS = new OneMission[]
	{
		new OneMission { Id = 1, Type = 1, star3 = 20, star2 = 30 },		// SECONDS AT MOST
		new OneMission { Id = 2, Type = 33, star3 = 6, star2 = 4 },		// STARS AND CONES AT LEAST
		new OneMission { Id = 3, Type = 2, opt2 = 5, opt3 = 0, star3 = 4, star2 = 2 },		// BRIDGE: OUT AT LEAST
		new OneMission { Id = 4, Type = 2, opt2 = 4, opt3 = 1, star3 = 3, star2 = 2 },		// CRASH: OUT AT LEAST
		new OneMission { Id = 5, Type = 3, opt2 = 3, star3 = 3, star2 = 2 },		// CAPTURE: CATCHES AT LEAST
		new OneMission { Id = 13, Type = 4, opt2 = 3, star3 = 60, star2 = 90 },		// TANK: SECONDS AT MOST
	};
}
