using UnityEngine;

/// <summary>
/// Applies terrain, tree, grass, view-distance and filtering settings from a quality level in 0..1,
/// and drives a shared timer that raises Config.refreshObjectQuality about once per
/// refreshObjectQualityHZ seconds.
/// </summary>
public class ManageQuality : MonoBehaviour
{
	private Vector3 PixelError_C = new Vector3(200,100,50);			// BAISSER POUR REDUIRE LA SAUTE de terrain et augmenter la qualité ...
	public float InitQuality=1;		// 0 -> low quality	0.5 -> medium quality 1 -> high quality

	private Vector3 BaseMapDistance_C = new Vector3(700,750,800);		// DISTANCE MAXIMUM QUE SE LOAD LA BASE
	private Vector2 TreeDistance_C = new Vector2(500f,2000f);		// DISTANCE MAXIMUM QUE SE LOAD NIVEAU ARBRE....
	private Vector2 TreeBillboard_C = new Vector2(20f,40f);		// 2D DISTANCE
	private Vector2 TreeFadeBillboard_C = new Vector2(10f,20f);		// PETIT EFFET DE TRANSSPARENCE A L APROCHE DU 2D

	private Vector3 ObjectDistance_C = new Vector3(300f,500f,550f);		// DISTANCE D AFFICHAGE DES OBJETS
	private Vector3 CameraDistance_C = new Vector3(1500f,2500f,2500f);	// DISTANCE DE VISION
	private Vector3 GrassDistance_C = new Vector3(0,0,150);		// DISTANCE D AFFICHAGE DE L'HERBE

	private Terrain[] allTerrain;
	private Camera mainCamera;
	private float PixelError;
	private float BaseMapDistance;
	private float TreeDistance;
	private float TreeBillboard;
	private float TreeFadeBillboard;
	private float CameraDistance;
	private float ObjectDistance;
	private float GrassDistance;
	private bool Anisotropic;

	// HERE WE REFRESH THE OBJECT COMPONENT ! HZ 
	private float refreshObjectQualityHZ = 1;	// refresh object quality timing


	void Awake()
	{
		// Starting the timer at the period makes the first Update exceed it, so the refresh flag
		// is raised on the first frame.
		Config.refreshObjectQualityTime = refreshObjectQualityHZ;
		allTerrain = FindObjectsOfType<Terrain>();
		mainCamera = Camera.main;
		Anisotropic = false;
	}


	// initiate graphics quality if it is the first start
	void Start()
	{
		// Config.Quality -1, 0 and 1 map to quality 0, 0.5 and 1; any other value leaves the
		// terrain and camera settings untouched.
		if(Config.Quality == -1) SetQuality(0);
		if(Config.Quality == 0) SetQuality(0.5f);
		if(Config.Quality == 1) SetQuality(1);
	}


	void Update()
	{
		// The flag stays true for a single frame: the next Update, now below the period, clears
		// it. Readers must poll every frame or they can miss it.
		Config.refreshObjectQualityTime = Config.refreshObjectQualityTime + Time.deltaTime;
		if(Config.refreshObjectQualityTime>refreshObjectQualityHZ)
		{
			Config.refreshObjectQuality = true;
			Config.refreshObjectQualityTime = 0;
		}
		else
		{
			if(Config.refreshObjectQuality) Config.refreshObjectQuality = false;
		}
	}


	/// <summary>
	/// Only the tree values interpolate with i; e.g. i = 0.5 gives tree distance 1250 and billboard
	/// 30. The other settings come from Utils.QualityToV3 and do not take i.
	/// </summary>
	public void SetQuality(float i)
	{
		if (Config.DEBUG) Debug.Log("QUALITY : "+i);
		PixelError =  Utils.QualityToV3(PixelError_C);
		BaseMapDistance =  Utils.QualityToV3(BaseMapDistance_C);
		TreeDistance =  Mathf.Lerp(TreeDistance_C.x,TreeDistance_C.y,i);
		TreeBillboard =  Mathf.Lerp(TreeBillboard_C.x,TreeBillboard_C.y,i);
		TreeFadeBillboard =  Mathf.Lerp(TreeFadeBillboard_C.x,TreeFadeBillboard_C.y,i);
		GrassDistance =  Utils.QualityToV3(GrassDistance_C);
		CameraDistance =  Utils.QualityToV3(CameraDistance_C);
		ObjectDistance =  Utils.QualityToV3(ObjectDistance_C);
		Anisotropic = true;

		if(i<0.5f)
		{
			Anisotropic=false;
		}


		foreach (Terrain t in allTerrain)
		{
			t.heightmapPixelError = PixelError;
			t.basemapDistance = BaseMapDistance;
			t.treeDistance = TreeDistance;
			t.treeBillboardDistance = TreeBillboard;
			t.treeCrossFadeLength = TreeFadeBillboard;

			// Grass density is switched off entirely when the grass distance is zero, not merely
			// shortened.
			if(GrassDistance>0)
			{
				t.detailObjectDensity = 0.07f;
			}
			else
			{
				t.detailObjectDensity =0;
			}

			t.detailObjectDistance = GrassDistance;
		}

		// OTHERS OBJECTS~
		Config.ObjectDistance = ObjectDistance;

		// CAMERA
		mainCamera.farClipPlane = CameraDistance;
		mainCamera.renderingPath = RenderingPath.Forward;

		if(Anisotropic)
		{
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
		}
		else
		{
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
		}
	}
}
