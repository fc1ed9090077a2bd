/*
 * Picks this character's dialogue on enable from levelnumber. On levels 2 and 15, NPC3Session1 or
 * NPC3Session3 also decides the line: 0 shows the offer and 1 the follow-up. Other combinations
 * leave the text untouched.
 */
using UnityEngine;

public class N3 : MonoBehaviour {

	public tk2dTextMesh n3;
	
	void OnEnable()
	{
		if(GameController.levelnumber == 2&&GameController.NPC3Session1 == 0)
		{
			n3.text = "老头：谢谢你啊，孩子，作为奖励，这\n面军团盾就送你吧，保护好自己啊。";
		}
		else if(GameController.levelnumber == 2&&GameController.NPC3Session1 == 1)
		{
			n3.text = "老头：保护好自己啊。";
		}

		if(GameController.levelnumber == 5)
			n3.text = "疯癫的老头：在塔的第10层据说隐藏着\n一个秘密。";

		if(GameController.levelnumber == 12)
			n3.text = "怪老头：相传骰子中的5的形状是一个\n古老的封印魔法。";

		if(GameController.levelnumber == 15 && GameController.NPC3Session3 == 0)
		{
			n3.text = "奸猾的老头：我这里有一套战神套装，\n愿意用200金币交换吗？";
		}
		else if(GameController.levelnumber == 15 && GameController.NPC3Session3 == 1)
		{
			n3.text = "奸猾的老头：年轻人，买个教训是有好\n处的。";
		}
	}
}
