/*
 * Scores missions where opponents are knocked out. isOUT adds a point and advances
 * Config.currentScore2, and finishOK only advances it. When the counter reaches the mission's
 * opt2, missionFin decides the result: zero points loses, otherwise stars come from comparing the
 * points with star3 and star2, and ManageMission.WinMission is called.
 */
using UnityEngine;

public class NoescapeMain : MonoBehaviour
{
	private Write myWrite;
	private ManageMission manageMission;

	void Awake()
	{
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;

		myWrite = (Write) GameObject.Find("Main Camera").GetComponent(typeof(Write));
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
	}
	
	// Use this for initialization
	void Start ()
	{
		// An opt3 of 1 selects the crash message, and any other value selects the bridge message.
		if(Config.currentMISSION.opt3 == 1)
		{
			myWrite.ecrireTopLeft("Crash all the gangsters !",0,false);
		}
		else
		{
			myWrite.ecrireTopLeft("Push the opponents off the bridge !",0,false);
		}
	}

	public void isOUT(bool playMusic)
	{
		// Ignored unless Config.Step is 1.
		if(Config.Step!=1) return;

		Config.currentScore2++;
		Config.currentScore++;
		
		if(playMusic)
		{
			// Plays this object's own AudioSource only when the caller asks.
			audio.Play();
		}
		
		// With opt2 = 3, two isOUT calls and one finishOK end the mission with a score of 2.
		if(Config.currentScore2>= Config.currentMISSION.opt2)
		{
			missionFin();
		}
	}

	public void finishOK()
	{

		if(Config.Step!=1) return;
		Config.currentScore2++;
		
		if(Config.currentScore2>= Config.currentMISSION.opt2)
		{
			missionFin();
		}
	}
	
	private void missionFin()
	{

		
		if(Config.currentScore==0)
		{
			// NOPE :(
			myWrite.hasFailedExplication = true;
			myWrite.failedExplication = "All opponents are escaped...";
			manageMission.LostMission();
		}
		else
		{
			// WIN
			int iref = (int)Config.currentScore;

			// With star3 = 3 and star2 = 2, a score of 2 gives two stars and 1 gives one.
			if(iref >= Config.currentMISSION.star3)
			{
				Config.winNbStar = 3;
			}
			else
			if(iref >= Config.currentMISSION.star2)
			{
				Config.winNbStar = 2;
			}
			else
			{
				Config.winNbStar = 1;
			}
			Config.winScore = iref.ToString();
			manageMission.WinMission();
		}
	}
}
