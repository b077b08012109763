/*
 * Runs a checkpoint course. The CheckWarn objects form a chain starting at firstCheck, and only
 * the current one is lit and armed. Each validCheckPoint call advances to nextCheck and moves the
 * beacon. After the last checkpoint it raises the end warning and, unless the mission is type 33,
 * turns the elapsed time into a score and a star count in Config. Cone, grass and star triggers
 * add to Config.currentScore through TouchCone and getStar, and MissionOK grades by that count
 * instead.
 */
using UnityEngine;

public class CheckMain : MonoBehaviour
{

	public CheckWarn firstCheck;	// THE FIRST CHECK THAT DOES THE CHAIN LIST
	/// <summary>
	/// Awake sets this to firstCheck, so firstCheck must be assigned before Start calls
	/// startClignote on it.
	/// </summary>
	private CheckWarn currentCheck;

	private Clignote myWarn;
	private float mytime;

	private Write myWrite;
	private bool isFinnished;
	
	/// <summary>
	/// Any TouchCone call sets this, and nothing here clears it. It alone costs a time result its
	/// third star.
	/// </summary>
	private bool isTouchCone;
	public Transform ForcePosHeli;

	public AudioSource audioStar;

	public bool passFirstCheck=false;

	/// <summary>
	/// False for mission type 33, which skips the timer in Update and the time-based grading.
	/// </summary>
	private bool isCheckpointMainMission=true;
	
	void Awake()
	{
		isTouchCone=false;
		isFinnished = false;
		mytime = 0;
		// Clears the shared Config score fields before any trigger can add to them.
		Config.winScore = "0";
		Config.currentScore = 0;
		currentCheck	= firstCheck;

		
		// GameObject.Find returns null when no object has that name, so a missing EndMission or
		// Main Camera makes these lines throw.
		myWarn = (Clignote)GameObject.Find("EndMission").GetComponent(typeof(Clignote));
		myWrite = (Write) GameObject.Find("Main Camera").GetComponent(typeof(Write));
	}

	// Use this for initialization
	void Start ()
	{
		currentCheck.startClignote();
		myWrite.changeBeacon(currentCheck.transform);

		if(Config.currentMISSION.Type==33)
		{
			isCheckpointMainMission=false;
		}
		else
		{
			myWrite.InstructionMsg("Test your dexterity ! Go through the checkpoints",8,0.5f);
		}
		myWrite.ecrireTopLeft("Go through the checkpoints",0,true);

	}

	void Update()
	{
		if(!isCheckpointMainMission)
		{
			return;
		}

		if(Config.Step==1 && !isFinnished)
		{
			// Time runs only in Config.Step 1 and before the last checkpoint. For example, 12.34 s
			// shows as "12.3".
			mytime = mytime + Time.deltaTime;
			Config.winScore = mytime.ToString("F1");
		}
	}

	public void TouchCone()
	{
		Config.currentScore++;
		isTouchCone = true;

	}

	public void getStar()
	{
		audioStar.Play();
		Config.currentScore++;
	}

	public void validCheckPoint()
	{
		// Passes are ignored unless Config.Step is 1.
		if(Config.Step!=1) return;
		passFirstCheck = true;
		// Passing true also deactivates the passed checkpoint's GameObject, so it cannot fire
		// again.
		currentCheck.stopClignote(true);

		// IF THERE IS A NEXT
		if(currentCheck.nextCheck!=null)
		{
			audio.Play();
			currentCheck = currentCheck.nextCheck;
			currentCheck.startClignote();
			myWrite.changeBeacon(currentCheck.transform);
		}
		else
		{
			myWarn.setWarning(true);
			isFinnished = true;
			audio.Play();
			myWrite.ecrireTopLeft("Good Work ! Land on the pad",2,false);
			if(isCheckpointMainMission)
			{
				// MISSION Timing
				// work the score
				
				float SCORE;
				// Rounds to tenths: 23.46 s becomes 234.6, rounds to 235 and gives 23.5.
				SCORE = Mathf.Round(mytime*10)/10;
				
				// A time at or under star2 earns three stars with no touch and two with a touch,
				// and a slower time earns one. For example, with star2 = 30, a time of 28.0 s with
				// a touch gives 2.
				if(!isTouchCone && SCORE <= Config.currentMISSION.star2)
				{
					Config.winNbStar = 3;
				}
				else
				if(SCORE <= Config.currentMISSION.star2)
				{
					Config.winNbStar = 2;
				}
				else
				{
					Config.winNbStar = 1;
				}
				Config.winScore = SCORE.ToString("F1");
				// Optional. When set, the pad's position and rotation are copied into Config's
				// forced copter pose.
				if(ForcePosHeli)
				{
					Config.ForcePositionCopter = ForcePosHeli.position;
					Config.ForceRotationCopter = ForcePosHeli.rotation;
				}

			}
		}
	}

	/// <summary>
	/// Grades by count, not time. With star3 = 5 and star2 = 3, a score of 4 gives two stars.
	/// </summary>
	public void MissionOK()
	{
		isFinnished = true;

		if(Config.currentScore>= Config.currentMISSION.star3)
		{
			Config.winNbStar = 3;
		}
		else
		if(Config.currentScore>= Config.currentMISSION.star2)
		{
			Config.winNbStar = 2;
		}
		else
		{
			Config.winNbStar = 1;
		}
		Config.winScore = Config.currentScore.ToString();
		
	}

}
