using UnityEngine;

/// <summary>
/// One checkpoint in a linked chain. It accepts the player only while active, and it is hidden once
/// passed.
/// </summary>
public class CheckWarn : MonoBehaviour
{
	private Material thisRenderer;
	private Material childRenderer;

	public CheckWarn nextCheck;

	private CheckMain myCheckmain;

	public Color color1;
	public Color color2;
	public bool isActive;


	void Awake()
	{
		thisRenderer = this.renderer.material;
		if(transform.FindChild("torusgrand") != null)
		{
			childRenderer = transform.FindChild("torusgrand").GetComponent<Renderer>().material;
		}
		myCheckmain = (CheckMain)GameObject.Find("Mission").GetComponent(typeof(CheckMain));
		thisRenderer.color=color2;

		if(childRenderer!=null)
		{
			childRenderer.color=color2;
		}
		// Every checkpoint starts inactive but visible; CheckMain then activates only the current
		// one.
		stopClignote(false);
	}

	public void stopClignote(bool desactive)
	{
		isActive=false;
		thisRenderer.color=color2;

		if(childRenderer!=null)
		{
			childRenderer.color=color2;
		}
		this.gameObject.SetActive(!desactive);
	}
	public void startClignote()
	{
		isActive=true;
		thisRenderer.color=color1;
		if(childRenderer!=null)
		{
			childRenderer.color=color1;
		}
	}

	void OnTriggerEnter(Collider check)
	{
		if(isActive && check.gameObject.layer == 8)
		{
			myCheckmain.validCheckPoint();
		}
	}
}
