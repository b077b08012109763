using UnityEngine;

// THE COPTER'S ROCKETS
public class WeaponSystem : MonoBehaviour
{
	public Transform currentTarget;
	public float damage = 25;

	// WITHOUT A TARGET LOCKED THE ROCKET MISSES
	public void Launch()
	{
		if(currentTarget)
		{
			NoEscapeRocket.healthPunzer = NoEscapeRocket.healthPunzer - damage;
		}
	}
}
