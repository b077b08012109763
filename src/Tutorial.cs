/*
 * KEEPS A MINIMAP-CLICK FLAG, AND hideClick DEACTIVATES THE HINT OBJECT.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public bool clickedMinimap;
	public GameObject clickHint;		// "CLICK THE MAP"

	public void hideClick()
	{
		clickHint.SetActive(false);
	}
}
