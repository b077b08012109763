using UnityEngine;

// A MISSION MARKER ON THE MAP
public class StartMission : MonoBehaviour
{
	public int ID;
}
