/*
 * During Config.Step 1, reports a layer-8 collider entering this trigger to the Mission object's
 * CheckMain as a cone touch.
 */
using UnityEngine;

public class ConeTouched : MonoBehaviour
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
