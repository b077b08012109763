using UnityEngine;

// AN OPPONENT CAR
public class AIMain : MonoBehaviour
{
	public bool isFinnish;

	// THE CAR IS OUT: THE MISSION COUNTS IT, AND IT IS FINISHED
	public void CarDestroy()
	{
		isFinnish = true;
		GameObject.Find("Mission").SendMessage("isOUT",true);
	}
}
