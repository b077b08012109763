// Stand-ins for outside code, not the real packages: the analytics service (events go to the
// log), an asset's car AI (drives along +z) and an asset's on-screen target marker.
using UnityEngine;

public class GoogleAnalytics
{
	public static GoogleAnalytics Instance = new GoogleAnalytics();

	public void LogEvent(string category, string action, string label, long value)
	{
		Debug.Log("Analytics: " + category + " / " + action + " / " + label + " / " + value);
	}
}

public class CarAIControlLighto : MonoBehaviour
{
	public bool driving = true;
	public float speed = 10;

	void Update()
	{
		if (driving) transform.position = transform.position + new Vector3(0, 0, speed * Time.deltaTime);
	}
}

public class captureTargeto : MonoBehaviour
{
	public GameObject WorldObject;
	public Camera Cam;
}
