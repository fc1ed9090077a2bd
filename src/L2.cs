/*
 * On enable, picks the dialogue line from levelnumber and the AngelSession1 flag.
 */
using UnityEngine;

public class L2 : MonoBehaviour {
	
	public tk2dTextMesh l2;

	void OnEnable()
	{
		if(GameController.levelnumber == 3)
		{
		l2.text = "我：咦，有奇怪的钟声响起";
		}

		if(GameController.levelnumber == 0 && GameController.AngelSession1 == 0)
		{
			l2.text = "我：仙子，我找到了你的魔杖。";
		}
	}


}
