/*
 * Runs a timed chase in which the player must destroy a target with rockets. While unfinished,
 * Update adds to the timer, shows it in Config.winScore and calls chasing. chasing locks the
 * weapon onto target inside autoRocketDist, switches the on-screen marker and distance text, and
 * ends the mission once the static healthPunzer reaches zero. The elapsed time becomes the score,
 * and missionFin gives more stars for lower times before calling WinMission. SecondBT fires the
 * rockets.
 */
using UnityEngine;

public class NoEscapeRocket : MonoBehaviour
{
	private Write myWrite;
	private ManageMission manageMission;
	public AudioSource audioOk;

	public WeaponSystem myRockets;

	private float mytime;
	public bool isFinnished;

	public Transform playerCamera;
	public Transform beacon;

	public float distance;
	public float minDistance;

	public static bool isCHASING;

	public CarAIControlLighto aicar;

	public GameObject targetUI;

	public UnityEngine.UI.Text distanceText;

	public captureTargeto capture;
	public Renderer bodyFix;

	public bool isHide;

	/// <summary>
	/// Static and public, so any script can lower it. Awake resets it to 100.
	/// </summary>
	public static float healthPunzer;

	public float autoRocketDist;

	public GameObject crossHair;



	public Transform target;

	public Sprite sprite1;
	public Sprite sprite2;


	public GameObject DestroyFire;

	void Awake()
	{

		healthPunzer = 100;

		playerCamera =   GameObject.Find("Main Camera").transform;
		beacon = GameObject.Find ("Beacon").transform;

		mytime = 0;

		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;


		myWrite = (Write) GameObject.Find("Main Camera").GetComponent(typeof(Write));
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		
		PlayerMoveCopter2 myPlayer = (PlayerMoveCopter2)GameObject.Find("Player").GetComponent(typeof(PlayerMoveCopter2));
		myPlayer.myEscapeRocket = this;

		// Points capture at the beacon object and the main camera.
		capture.WorldObject = beacon.gameObject;
		capture.Cam = playerCamera.GetComponent<Camera>();

	}

	void chasing()
	{
		// Distance is measured from the camera, not the copter, to the beacon.
		distance = Vector3.Distance(playerCamera.position,beacon.position);

		// Inside autoRocketDist, the weapon gets its target and the crosshair and distance text
		// are hidden. Outside it, the target is cleared and the rounded distance is shown, for
		// example "143 M".
		if(distance<autoRocketDist)
		{
			//UNLOCK WEAPON
			myRockets.currentTarget= target;
			
			targetUI.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
			targetUI.GetComponent<UnityEngine.UI.Outline>().enabled = false;
			crossHair.SetActive(false);
			distanceText.text = string.Empty;

		}
		else
		{
			myRockets.currentTarget= null;
			targetUI.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
			targetUI.GetComponent<UnityEngine.UI.Outline>().enabled = true;
			crossHair.SetActive(true);
			distanceText.text =  distance.ToString("f0")+" M";
		}

		// VISIBLE OR NOT
		isHide = bodyFix.isVisible;

		// The marker shows only while some camera renders bodyFix and Time.timeScale is not zero.
		if(isHide && Time.timeScale!=0)
		{
			targetUI.SetActive(true);
		}
		else
		{
			targetUI.SetActive(false);
		}

		if(healthPunzer<=0)
		{
			healthPunzer = 0;
			// isFinnished makes the finishing steps run once, and it also stops Update from
			// calling chasing again.
			if(!isFinnished)
			{
				// The score is the elapsed seconds, truncated to a whole number in missionFin, so
				// 47.8 s scores 47.
				Config.currentScore = mytime;
				audioOk.PlayDelayed(1);
				aicar.driving =false;
				capture.gameObject.SetActive(false);
				crossHair.gameObject.SetActive(false);
				DestroyFire.SetActive(true);
				missionFin ();
				isFinnished=true;
			}
		}
	}

	void Start()
	{
		myWrite.ecrireTopLeft("Destroy the Target !",0,true);
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		

		myWrite.InstructionMsg("Hijacked tank are going to escape. Use rockets to destroy it !",10,0.5f);
	}

	public void isOUT(bool playMusic)
	{
		if(Config.Step!=1) return;

		audioOk.PlayDelayed(1);
		Config.currentScore2++;
		Config.currentScore++;
		
		if(playMusic)
		{
			audio.Play();
		}
		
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
		// A zero score takes the losing branch with the escape message.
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
			
			// Lower times earn more stars. With star3 = 40 and star2 = 60, 35 s gives three stars,
			// 47 s gives two and 70 s gives one.
			if(iref <= Config.currentMISSION.star3)
			{
				Config.winNbStar = 3;
			}
			else
			if(iref <= Config.currentMISSION.star2)
			{
				Config.winNbStar = 2;
			}
			else
			{
				Config.winNbStar = 1;
			}
			Config.winScore = iref.ToString();
			manageMission.WinMission ();
		}
	}
		
	void Update()
	{
		// Stops timing and chasing once the mission has finished.
		if(!isFinnished)
		{
			mytime = mytime + Time.deltaTime;
			
			Config.winScore = mytime.ToString("F1");
			chasing ();

		}
	}


	public void SecondBT()
	{
		// Fires through the WeaponSystem, which chasing gives a target only while in range.
		myRockets.Launch();
	}
}
