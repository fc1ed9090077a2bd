/*
 * Sets the same fixed dialogue line every time the object is enabled.
 */
using UnityEngine;

public class N2 : MonoBehaviour {
	public tk2dTextMesh n2;
	
	void OnEnable()
	{
		n2.text = "神秘人：我不需要你救，我的计划还没\n完成。";
	}
}
