using UnityEngine;

public static class Utils
{
	// THE SETTING OF Config.Quality: x LOW, y MEDIUM, z HIGH
	public static float QualityToV3(Vector3 v)
	{
		if(Config.Quality == -1) return v.x;
		if(Config.Quality == 0) return v.y;
		return v.z;
	}

	// POSITION OF THE MISSION IN Config.MISSIONS
	public static int MissionGetPosFromId(int id)
	{
		for(int i=0;i<Config.MISSIONS.Length;i++)
		{
			if(Config.MISSIONS[i].Id == id) return i;
		}
		return -1;
	}

	// -1 OR 1
	public static int nbRandomSens()
	{
		return Random.Range(0,2)*2-1;
	}

	// -1, 0 OR 1
	public static int nbRandomSens3()
	{
		return Random.Range(-1,2);
	}
}
