/*
 * One checkpoint in a chain linked by nextCheck. startClignote colours it color1 and arms its
 * trigger, and stopClignote restores color2 and can deactivate it. A layer-8 collider entering an
 * armed checkpoint calls validCheckPoint on the CheckMain of the object named Mission.
 */
using UnityEngine;

public class CheckWarn : MonoBehaviour
{
	private Material thisMaterial;
	private Material childMaterial;

	public CheckWarn nextCheck;

	private CheckMain myCheckmain;

	public Color color1;
	public Color color2;
	public bool isActive;


	void Awake()
	{
		thisMaterial = this.renderer.material;
		// The torusgrand child is optional. Without it, only this object's material is recoloured.
		if(transform.FindChild("torusgrand") != null)
		{
			childMaterial = transform.FindChild("torusgrand").GetComponent<Renderer>().material;
		}
		myCheckmain = (CheckMain)GameObject.Find("Mission").GetComponent(typeof(CheckMain));
		thisMaterial.color=color2;

		if(childMaterial!=null)
		{
			childMaterial.color=color2;
		}
		// Every checkpoint starts unarmed but active, and CheckMain arms the first one in Start.
		stopClignote(false);
	}

	public void stopClignote(bool desactive)
	{
		isActive=false;
		thisMaterial.color=color2;

		if(childMaterial!=null)
		{
			childMaterial.color=color2;
		}
		this.gameObject.SetActive(!desactive);
	}
	public void startClignote()
	{
		isActive=true;
		thisMaterial.color=color1;
		if(childMaterial!=null)
		{
			childMaterial.color=color1;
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
