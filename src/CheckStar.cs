/*
 * A star that hides itself when a layer-8 collider enters, then adds a point through the parent's
 * CheckMain.
 */
using UnityEngine;

public class CheckStar : MonoBehaviour
{
	private CheckMain myMission;
	
	void Start ()
	{
		myMission = (CheckMain) transform.parent.GetComponent(typeof(CheckMain));
	}
	
	void OnTriggerEnter(Collider check)
	{
		if(check.gameObject.layer == 8)
		{
			this.gameObject.SetActive(false);
			myMission.getStar();
		}
	}
	
}
