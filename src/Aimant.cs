using UnityEngine;

// THE MAGNET UNDER THE COPTER: IT HOLDS THE FIRST OPPONENT THAT TOUCHES IT, WHICH STOPS IT
public class Aimant : MonoBehaviour
{
	public AIMain holded;

	void OnTriggerEnter(Collider check)
	{
		AIMain car = check.GetComponent<AIMain>();
		if(!holded && car && !car.isFinnish)
		{
			holded = car;
			car.transform.parent = transform;
			car.CarDestroy();
		}
	}

	public void DettachObj()
	{
		if(holded)
		{
			holded.transform.parent = null;
			holded = null;
		}
	}
}
