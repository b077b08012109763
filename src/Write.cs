/*
 * THE HUD KEEPS ITS TEXTS IN FIELDS AND DRAWS THEM IN OnGUI. THE OBJECTIVE IS ALWAYS DRAWN, THE
 * INSTRUCTION ONLY WHILE ITS TIME (COUNTED DOWN IN Update) IS ABOVE ZERO, AND THE FAILURE TEXT
 * ONLY WHEN FLAGGED.
 */
using UnityEngine;

// THE HUD
public class Write : MonoBehaviour
{
	public string topLeft = string.Empty;
	public string instruction = string.Empty;
	public float instructionTime;
	public Transform beaconTarget;

	public bool hasFailedExplication;
	public string failedExplication = string.Empty;

	// THE OBJECTIVE AT THE TOP LEFT
	public void ecrireTopLeft(string txt, int style, bool anim)
	{
		topLeft = txt;
	}

	public void InstructionMsg(string txt, float seconds, float fade)
	{
		instruction = txt;
		instructionTime = seconds;
	}

	public void changeBeacon(Transform target)
	{
		beaconTarget = target;
	}

	void Update()
	{
		instructionTime = instructionTime - Time.deltaTime;
	}

	void OnGUI()
	{
		GUI.Label(new Rect(10,10,400,30),topLeft);
		// Update RUNS BEFORE OnGUI IN EACH FRAME, SO THE FIRST DRAW ALREADY HAS ONE deltaTime
		// TAKEN OFF.
		if(instructionTime>0)
		{
			GUI.Label(new Rect(Screen.width/2-200,60,400,30),instruction);
		}
		if(hasFailedExplication)
		{
			GUI.Label(new Rect(Screen.width/2-200,Screen.height/2,400,30),failedExplication);
		}
	}
}
