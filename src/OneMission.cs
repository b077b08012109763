using UnityEngine;

// ONE MISSION PATTERN
public class OneMission
{
	public int Type;		// LIST ALL MISSION TYPES IN CONFIG.CS
	public string strType = string.Empty;

	public int Id=1;
	public bool HasSB;		// BUTTON
	public int TypeSB;		// SECOND BUTTON ID TYPE

	public float star3;		// 3 STAR SCORE 
	public float star2;		// 2 STAR SCORE
	public float opt1;
	public float opt2;
	public float opt3;

	public string starmsg = string.Empty;	// MSG SCORE
	public string starunite=string.Empty;	// score time
	/// <summary>
	/// These signs are display text for the star conditions; the scoring code applies its own
	/// comparisons.
	/// </summary>
	public string starsigne3="<=";
	public string starsigne2="<=";
	public string introCam1=string.Empty;	// INTRO CINEMATIC
	public string introCam2=string.Empty;
	public string introCam3=string.Empty;

	public string line1=string.Empty;
	public string line2=string.Empty;
}
