using UnityEngine;

// BLINKS THE PAD WHILE ITS WARNING IS ON
public class Clignote : MonoBehaviour
{
	public float period = 0.5f;
	public bool isWarning;
	private float mytime;

	public void setWarning(bool on)
	{
		isWarning = on;
		mytime = 0;
	}

	void Update()
	{
		mytime = mytime + Time.deltaTime;
		renderer.enabled = !isWarning || (int)(mytime/period)%2 == 1;
	}
}
