/*
 * Sets the old man's dialogue each time the object is enabled, based on
 * GameController.levelnumber. On levels 2 and 15 a session flag chooses between a first-time line
 * (0) and a follow-up line (1). Any other level or flag value leaves the previous text unchanged.
 */
using UnityEngine;

public class N1 : MonoBehaviour {

	public tk2dTextMesh n1;

	void OnEnable()
	{
		if(GameController.levelnumber == 2&&GameController.NPC1Session1 == 0)
		{
			n1.text = "老头：谢谢你啊，孩子，作为奖励，这\n把暴风剑就送你吧，一定要杀死魔王啊\n！";
		}
		else if(GameController.NPC1Session1 == 1&&GameController.levelnumber == 2)
		{
			n1.text = "老头：一定要杀死魔王啊！";
		}

		if(GameController.levelnumber == 3)
		n1.text = "奇怪的老头：想要拿到被卡住的宝剑的\n话，必须先找到李敏镐，才能挖出来。";

		if(GameController.levelnumber == 5)
		n1.text = "神秘的老头：如果回答对我的问题，或\n许我能给你一点小小的帮助。夜半钟声\n几何？";

		if(GameController.levelnumber == 13)
		n1.text = "诡异的老头：当剧场的幕布拉上，魔王\n离开剧场返回宫殿，通往魔宫的大门才\n会打开。";

		if(GameController.levelnumber == 15 && GameController.NPC1Session3 == 0)
		{
			n1.text = "和蔼的老头：我这里有一套史诗级套装\n，愿意用200金币交换吗？";
		}
		else if(GameController.levelnumber == 15 && GameController.NPC1Session3 == 1)
		{
			n1.text = "和蔼的老头：要怎么摆脱命运...";
		}
	}
}
