/*
 * Draws the map in the top-right corner with IMGUI. It shows either a zoomed minimap that scrolls
 * with the player or an enlarged whole map with mission markers and star ratings. Step works as a
 * state machine: 0 is the minimap, 1 is growing, 3 is the whole map and 2 is shrinking back to 0.
 * wholemapShow and wholemapHide start the transitions, and Update animates the size. StartMe must
 * run before Update or OnGUI, because it sets the sizes, player transform and mission lists they
 * use.
 */
using UnityEngine;

public class MapGui : MonoBehaviour
{
	public Texture txtMap;
	public Texture txtMapWithLevels;
	public Texture txtPlayer;
	public Texture txtLevel;
	public Texture txtStarOn;
	public Texture txtStarOff;
	public Texture[] txtLevels;

	public float Speed = 10;
	public float ZoomMiniMap = 0.3f;
	/// <summary>
	/// Half the texture window, used to center the minimap window on the player.
	/// </summary>
	private float ZoomMiniMapDIV2;


	private Rect rectMap;
	private Rect rectMiniLevel;
	private Rect rectMiniPlayer;
	private Rect rectMiniMap;
	private float wMiniMap;
	private float wWholeMap;
	private float wFrom;
	private float currentW;
	private float wMiniPlayer;
	private float wWholePlayer;
	private float wWholeLevel;
	private float wStar;
	private Vector2 centerPlayer;

	/// <summary>
	/// OnGUI draws the minimap for 0 and 2, the large map for 1 and 3, and nothing for any other
	/// value.
	/// </summary>
	public int Step;
	public bool isActive = true;
	
	private float timeStep;
	private float ratioMap2D3D;

	private bool initFont;

	private Transform playerPosition;
	private StartMission[] allLevelPositions;
	private ManageMission manageMission;

	private GuiButtonRect myButton;

	public float sizeUp;
	public float[] wWholeLevelsN;
	public float[] sizeUps;
	public float testo;

	public  bool hideLevels;

	public Tutorial tutorial;

	public bool firstClicked=false;

	public GameObject garageButton;


	void Awake()
	{
		// FIRST TIME WE OPEN THE MAP DURING IG
		if(PlayerPrefs.HasKey("mapClick"))
		{
			// The mapClick preference is written by firstOpen, so it marks that the map has been
			// opened before.
			firstClicked = true;
		}
	}


	public void StartMe()
	{
		initFont=false;
		isActive = true;
		playerPosition = GameObject.Find("Player").transform;
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		allLevelPositions = GameObject.Find("Missions").GetComponentsInChildren<StartMission>();

		myButton = this.GetComponent<GuiButtonRect>();



		wMiniMap = myButton.myRect.width ;
		// The whole map is 3.3 times the minimap but never taller than the screen. A 200 px
		// minimap on a 600 px tall screen gives min(600, 660) = 600.
		wWholeMap = Mathf.Min(Screen.height , wMiniMap*3.3f);
		wMiniPlayer = wMiniMap*0.1f;
		wWholePlayer = wWholeMap*0.05f;

		wWholeLevel = wWholeMap*0.09f*sizeUp;

		testo = wWholeLevel;

		wStar = wWholeMap*0.05f*0.6f;

		// Pixels per world unit. 3000 world units span the whole map, so with wWholeMap at 600
		// each unit is 0.2 px.
		ratioMap2D3D = wWholeMap/3000f;
		ZoomMiniMapDIV2 = ZoomMiniMap/2f;

		// sizeUps needs at least as many entries as wWholeLevelsN. Markers later index
		// wWholeLevelsN by mission ID minus one.
		for(int i=0;i<wWholeLevelsN.Length;i++)
		{
			wWholeLevelsN[i] = wWholeMap*0.05f*sizeUps[i]*sizeUp;
		}

		currentW = wMiniMap;
		Step = 0;

		// The map starts as a square flush with the screen's top-right corner.
		rectMap = new Rect(Screen.width - wMiniMap,0,wMiniMap,wMiniMap);
		// The minimap player icon sits at the map's center, and centerPlayer is the pivot it
		// rotates around.
		rectMiniPlayer = new Rect(rectMap.x +rectMap.width/2-wMiniPlayer/2f,rectMap.y+rectMap.height/2-wMiniPlayer/2f,wMiniPlayer,wMiniPlayer);
		centerPlayer= new Vector2(rectMiniPlayer.x+wMiniPlayer/2f,rectMiniPlayer.y+wMiniPlayer/2f);
		// Texture window in 0 to 1 units. A ZoomMiniMap of 0.3 shows 30% of the texture on each
		// side.
		rectMiniMap = new Rect(0,0,ZoomMiniMap,ZoomMiniMap);
	}


	void Update()
	{
		if(Step==1)
		{
			// timeStep goes from 0 to 1 at Speed per second, so Speed 10 finishes the grow in 0.1
			// s.
			timeStep = timeStep + Time.deltaTime*Speed;

			if(timeStep<1)
			{
				currentW = Mathf.Lerp(wFrom,wWholeMap,timeStep);
			}
			else
			{
				currentW = wWholeMap;
				// Growth ends in state 3, where the markers and the large player icon are drawn.
				Step = 3;
			}
			// Width and height stay equal, and the right edge stays on the screen edge while
			// resizing.
			rectMap = new Rect(Screen.width - currentW,0,currentW,currentW);
		}
		else
		if(Step==2)
		{
			timeStep = timeStep + Time.deltaTime*Speed;
			if(timeStep<1)
			{
				currentW = Mathf.Lerp(wFrom,wMiniMap,timeStep);
			}
			else
			{
				currentW = wMiniMap;
				Step = 0;
			}
			rectMap = new Rect(Screen.width - currentW,0,currentW,currentW);
		}
	}

	public void wholemapShow()
	{
		if(!isActive)
		{
			return;
		}

		Step = 1;
		// Starting from currentW lets a show interrupt a running hide without a jump.
		wFrom = currentW;
		timeStep = 0;

		audio.Play();

		// With no current mission, every open calls firstOpen. In mission 1 with a tutorial
		// attached, the tutorial hint is closed instead.
		if(Config.currentMISSION!=null)
		{
		
			// ON CLOSES THE TUTORIAL
			if(Config.currentMISSION.Id ==1 && tutorial!=null)
			{
				tutorial.hideClick();
			}

		}
		else
		{
			firstOpen();
		}

		garageButton.SetActive(false);
	}

	public void firstOpen()
	{
		// Logs an analytics event and stores the mapClick preference that Awake checks to set
		// firstClicked.
		GoogleAnalytics.Instance.LogEvent("Open Map", "First Click", string.Empty, 0);
		PlayerPrefs.SetInt("mapClick",1);
	}

	public void wholemapHide()
	{
		if(!isActive)
		{
			return;
		}


		Step = 2;
		wFrom = currentW;
		timeStep = 0;
		audio.Play();

		// The garage button comes back only when no tutorial is attached.
		if(tutorial!=null)
		{
			// Show means its the tutorial, lets not show the button.. 
		}
		else
		{
			garageButton.SetActive(true);
		}

		// In mission 1, tells the tutorial that the minimap was clicked.
		if(Config.currentMISSION!=null)
		{
			if(Config.currentMISSION.Id ==1)
			{
				if(tutorial!=null)
				{
					tutorial.clickedMinimap=true;
				}
			}
		}
	}


	void OnGUI()
	{
		if(!isActive)
		{
			return;
		}

		GUI.depth = 2;
		GUI.skin = Config.guiskin;

		if(!initFont)
		{
			initFont=true;
			// initFont is reset in StartMe, so the font is scaled once on the first OnGUI pass
			// after each StartMe.
			GUI.skin.GetStyle("GameLabelMission").fontSize = Mathf.RoundToInt(10*Config.WidthRatio);
		}


		if(Step==0 || Step == 2)
		{
			// The projected pixel divided by wWholeMap gives a 0 to 1 coordinate, then half the
			// zoom is subtracted. Player x = 0 projects to wWholeMap/2, which gives 0.5 - 0.15 =
			// 0.35 with a zoom of 0.3.
			rectMiniMap.x  = ProjectionMap(playerPosition.position.x ) / wWholeMap - ZoomMiniMapDIV2;
			rectMiniMap.y  = ProjectionMap(playerPosition.position.z )/ wWholeMap - ZoomMiniMapDIV2;
			GUI.DrawTextureWithTexCoords(rectMap,txtMapWithLevels,rectMiniMap);


			// PLAYER
			GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y,centerPlayer);
			// The rotation applied just before changes GUI.matrix, turning the icon by the
			// player's yaw around the minimap center.
			GUI.DrawTexture(rectMiniPlayer,txtPlayer);
		}
		else
		if(Step==3 || Step==1 ) // BIG
		{
			// While growing (state 1), only the plain map texture is drawn. Markers and the player
			// wait for state 3.
			GUI.DrawTexture(rectMap,txtMap);

			if(Step==3)
			{
				if(!hideLevels)
				{
					// LEVELS
					foreach(StartMission MS in allLevelPositions)
					{
						// Each StartMission ID must be between 1 and the length of both
						// wWholeLevelsN and txtLevels, since both are indexed by ID minus one.
						Rect rectMiniLevel = new Rect(0,0,wWholeLevelsN[MS.ID-1],wWholeLevelsN[MS.ID-1]);
						rectMiniLevel.x  = rectMap.x + ProjectionMap(MS.transform.position.x ) - wWholeLevelsN[MS.ID-1]/2f;
						// z is negated because GUI y grows downward. The minimap uses +z because
						// texture coordinates grow upward.
						rectMiniLevel.y  = rectMap.y+ ProjectionMap(- MS.transform.position.z ) - wWholeLevelsN[MS.ID-1]/2f;

						// LITTLE TANK HACK
						if(MS.ID == 13)
						{
							// Mission 13's marker is shifted right by 15% of its width.
							rectMiniLevel.x+=  rectMiniLevel.width*0.15f;
						}


						GUI.DrawTexture(rectMiniLevel,txtLevels[MS.ID-1]);

						// 3 STAR
						int IDMis = Utils.MissionGetPosFromId(MS.ID);
						// Three star slots sit at 70% of the marker's height, read from tabStar at
						// the index Utils.MissionGetPosFromId returns. The left slot lights at 1
						// or more stars, the middle at 2 or more and the right at 3.
						Rect rectMiniStar = new Rect(0,0,wStar,wStar);
						rectMiniStar.y  = rectMiniLevel.y+ rectMiniLevel.height*0.7f;
						rectMiniStar.x  = rectMiniLevel.x + rectMiniLevel.width/2f - wStar*1.5f;
						if( manageMission.tabStar[IDMis]>0)
						{
							GUI.DrawTexture(rectMiniStar,txtStarOn);
						}
						else
						{
							GUI.DrawTexture(rectMiniStar,txtStarOff);
						}
						rectMiniStar.x  = rectMiniLevel.x + rectMiniLevel.width/2f + wStar*0.5f;
						if( manageMission.tabStar[IDMis] >2)
						{
							GUI.DrawTexture(rectMiniStar,txtStarOn);
						}
						else
						{
							GUI.DrawTexture(rectMiniStar,txtStarOff);
						}
						rectMiniStar.x  = rectMiniLevel.x + rectMiniLevel.width/2f - wStar/2f;
						if( manageMission.tabStar[IDMis] >1)
						{
							GUI.DrawTexture(rectMiniStar,txtStarOn);
						}
						else
						{
							GUI.DrawTexture(rectMiniStar,txtStarOff);
						}
					}
				}


				// PLAYER
				Rect rectMiniPlayer = new Rect(rectMap.x + ProjectionMap(playerPosition.position.x ) - wWholePlayer/2f,rectMap.y + ProjectionMap(- playerPosition.position.z ) - wWholePlayer/2f,wWholePlayer,wWholePlayer);
				// Places the whole-map player icon with the same projection as the markers and
				// rotates it around its own center.
				GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y,new Vector2(rectMiniPlayer.x+wWholePlayer/2f,rectMiniPlayer.y+wWholePlayer/2f));
				GUI.DrawTexture(rectMiniPlayer,txtPlayer);
			}
		}
	}


	// Move to 2D projection of 3D positions
	private float ProjectionMap(float v)
	{
		// Maps a world coordinate to a pixel offset from the map's left or top edge, with world 0
		// at the center. With wWholeMap at 600, x = 1500 gives 1500 × 0.2 + 300 = 600, the far
		// edge.
		return v* (ratioMap2D3D) + wWholeMap/2f;
	}
}
