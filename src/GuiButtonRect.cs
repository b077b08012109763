using UnityEngine;

public class GuiButtonRect : MonoBehaviour
{
	public Rect myRect;		// THE BUTTON ON SCREEN
}
