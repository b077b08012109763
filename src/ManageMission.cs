using UnityEngine;

public class ManageMission : MonoBehaviour
{
	public int[] tabStar = new int[Config.MISSIONS.Length];	// BEST STARS OF EACH MISSION, BY ITS POSITION IN Config.MISSIONS

	public void WinMission()
	{
		int pos = Utils.MissionGetPosFromId(Config.currentMISSION.Id);
		if(Config.winNbStar > tabStar[pos])
		{
			tabStar[pos] = Config.winNbStar;
		}
		Config.Step = 2;
	}

	public void LostMission()
	{
		Config.Step = 3;
	}
}
