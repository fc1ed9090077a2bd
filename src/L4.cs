/*
 * On enable, sets this dialogue line only while LeadSession4 is 0.
 */
using UnityEngine;

public class L4 : MonoBehaviour {
	
	public tk2dTextMesh l4;
	void OnEnable()
	{
		if(GameController.LeadSession4 == 0)
		{
			l4.text = "我：！！！！仙子？";
		}
	}
	
}
