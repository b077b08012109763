using UnityEngine;

// THE PLAYER'S COPTER: THE SECOND BUTTON GOES TO THE MISSION REGISTERED
public class PlayerMoveCopter2 : MonoBehaviour
{
	public NoEscapeMagnet myEscapeMagnet;
	public NoEscapeRocket myEscapeRocket;

	public void SecondBT()
	{
		if(myEscapeMagnet)
		{
			myEscapeMagnet.SecondBT();
		}
		else
		if(myEscapeRocket)
		{
			myEscapeRocket.SecondBT();
		}
	}
}
