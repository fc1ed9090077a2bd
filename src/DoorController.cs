/*
 * Sets a door's sprite from its tag (Door1, Door2, Door3) when enabled. On an "OD" trigger it
 * plays the matching open animation and starts wait. On a "CLS" trigger it calls Recycle at once.
 */
using UnityEngine;
using System.Collections;

public class DoorController : MonoBehaviour {

	// Use this for initialization
	void OnEnable() {
		if (this.tag == "Door1")
		{
			this.GetComponent<tk2dSprite>().spriteId = 10;
		}
		if (this.tag == "Door2")
		{
			this.GetComponent<tk2dSprite>().spriteId = 18;
		}
		if (this.tag == "Door3")
		{
			this.GetComponent<tk2dSprite>().spriteId = 22;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "OD") { //OD = Overlap door
			if (this.tag == "Door1")
			{
				this.GetComponent<tk2dSpriteAnimator>().Play("DoorOpen1");
				// This is the only path that sets GameController.canmove back to true.
				StartCoroutine(wait());
			}
			if (this.tag == "Door2")
			{
				this.GetComponent<tk2dSpriteAnimator>().Play("DoorOpen2");
				StartCoroutine(wait());
			}
			if (this.tag == "Door3")
			{
				this.GetComponent<tk2dSpriteAnimator>().Play("DoorOpen3");
				StartCoroutine(wait());
			}
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "CLS") { //CLS = Close to door
			this.Recycle<DoorController>();
		}
	}

	IEnumerator wait()
	{
		// The 0.4-second delay lets the open animation play before Recycle runs and canmove is
		// set.
		yield return new WaitForSeconds(0.4f);
		this.Recycle<DoorController>();
		GameController.canmove = true;
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
