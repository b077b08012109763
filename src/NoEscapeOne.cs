/*
 * Handles an opponent being hit. A collision from a layer-8 object tagged Rocket, while its AIMain
 * is not finished, throws the opponent with a random impulse and spin, destroys it through AIMain
 * and sets isDead.
 */
using UnityEngine;

public class NoEscapeOne : MonoBehaviour
{
	private AIMain myAi;

	public bool isDead;

	void Start()
	{
		myAi = this.GetComponent<AIMain>();
	}
	void OnCollisionEnter (Collision check)
	{
		if(check.gameObject.layer == 8)
		{
			if(!myAi.isFinnish)
			{
				if(check.gameObject.CompareTag("Rocket"))
				{

					AddForceExplosion();

					myAi.CarDestroy ();
					isDead = true;

				}
			}
		}
	}

	private void AddForceExplosion()
	{
		int randomSens = Utils.nbRandomSens();
		// VelocityChange applies the values as an instant velocity change that ignores mass.
		// Directions come from the Utils random sign helpers.
		rigidbody.AddRelativeForce(40*randomSens,20, 10*Utils.nbRandomSens3(),ForceMode.VelocityChange);
		rigidbody.AddRelativeTorque(0,10*Utils.nbRandomSens(), 10*randomSens,ForceMode.VelocityChange);


	}
}
