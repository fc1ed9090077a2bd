/*
 * On enable, sets this dialogue line only while LeadSession3 is 0.
 */
using UnityEngine;

public class L3 : MonoBehaviour {
	
	public tk2dTextMesh l3;

	void OnEnable()
	{
		if(GameController.LeadSession3 == 0)
		l3.text = "我：你个垃圾！你把我女朋友凯特琳怎\n么样了！！！";
	}
}
