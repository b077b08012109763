/*
 * Runs the mission in which the player must grab opponents before they escape. isOUT counts a stop
 * and adds a point, while finishOK only advances the counter in Config.currentScore2. Once that
 * counter reaches the mission's opt2, missionFin decides the result: zero points loses, otherwise
 * stars follow from the point count and the landing beacon and warning turn on. Awake registers
 * this object on the player's PlayerMoveCopter2, and SecondBT calls DettachObj on myRockets.
 */
using UnityEngine;

public class NoEscapeMagnet : MonoBehaviour
{
	private Write myWrite;
	private ManageMission manageMission;
	public AudioSource audioOk;

	public Aimant myRockets;
	public GameObject myBeacon;

	private Clignote myWarn;

	
	void Awake()
	{
		// The score fields are cleared here and again in Start.
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;

		myWrite = (Write) GameObject.Find("Main Camera").GetComponent(typeof(Write));
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		
		PlayerMoveCopter2 myPlayer = (PlayerMoveCopter2)GameObject.Find("Player").GetComponent(typeof(PlayerMoveCopter2));
		myPlayer.myEscapeMagnet = this;

		myWarn = (Clignote)GameObject.Find("EndMissionCopter").GetComponent(typeof(Clignote));
		// The beacon stays hidden until a win.
		myBeacon.SetActive(false);
	}
	
	// Use this for initialization
	void Start ()
	{
		myWrite.ecrireTopLeft("Grab the opponents to stop them !",0,false);
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;

		myWrite.InstructionMsg("Gangster are going to escape. Grab them to stop their course!",10,0.5f);
	}

	public void isOUT(bool playMusic)
	{
		if(Config.Step!=1) return;

		// audioOk starts one second after the stop.
		audioOk.PlayDelayed(1);
		Config.currentScore2++;
		Config.currentScore++;

		if(playMusic)
		{
			audio.Play();
		}
		
		// With opt2 = 4, three isOUT calls plus one finishOK reach 4 and end the mission with a
		// score of 3.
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

		// Fails only when no opponent was stopped before the counter filled.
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

			// Higher counts earn more stars. With star3 = 3 and star2 = 2, a score of 2 gives two
			// stars.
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

			// IN THE MAIN MISSION SET BEACON UP
			myBeacon.SetActive(true);

			myWrite.ecrireTopLeft("Good Work ! Land on the pad",2,true);
			myWrite.InstructionMsg("Good Work ! Now land on the helipad",7,0.5f);
			myWarn.setWarning(true);
		}
	}

	public void SecondBT()
	{
		myRockets.DettachObj();
	}
}
