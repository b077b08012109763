/*
 * Like a cone: a layer-8 collider entering during Config.Step 1 calls TouchCone, which adds a
 * point and marks a touch.
 */
using UnityEngine;

public class GrassTouched : MonoBehaviour
{

	private CheckMain myCheckmain;
	
	void Awake()
	{
		myCheckmain = (CheckMain)GameObject.Find("Mission").GetComponent(typeof(CheckMain));
	}
	
	void OnTriggerEnter(Collider check)
	{
		if(Config.Step!=1) return;
		
		if(check.gameObject.layer == 8)
		{
			myCheckmain.TouchCone();
		}
	}
}
