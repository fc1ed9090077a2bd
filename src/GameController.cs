using UnityEngine;

/// <summary>
/// Sits on the game scene's root. Holds the hero's stats and the story progress, reads the saved
/// game back when the scene opens, and moves to the floor that PlayerController asks for.
/// </summary>
public class GameController : MonoBehaviour {

	public static bool canmove;
	public static int levelnumber;
	public static int highlevel;
	public static int firststart;

	public static int LeadSession1;
	public static int LeadSession2;
	public static int LeadSession3;
	public static int LeadSession4;
	public static int AngelSession1;
	public static int AngelSession2;
	public static int AngelSession3;
	public static int ArchfiendSession;
	public static int NPC1Session1;
	public static int NPC1Session2;
	public static int NPC1Session3;
	public static int NPC1Session4;
	public static int NPC2Session1;
	public static int NPC3Session1;
	public static int NPC3Session2;
	public static int NPC3Session3;
	public static int NPC3Session4;

	public static int HP;
	public static int Attack;
	public static int Defind;
	public static int Level;
	public static int Experience;
	public static int Money;
	public static int key1num;
	public static int key2num;
	public static int key3num;

	/// <summary>
	/// Every value is saved at once when it changes, so the saved game is what A6 or the last
	/// session left. The hero's Wand and Book are read by PlayerController.
	/// </summary>
	void OnEnable()
	{
		firststart = PlayerPrefs.GetInt ("isfirststart");
		highlevel = PlayerPrefs.GetInt ("highlevel");
		LeadSession1 = PlayerPrefs.GetInt ("LeadSession1");
		LeadSession2 = PlayerPrefs.GetInt ("LeadSession2");
		LeadSession3 = PlayerPrefs.GetInt ("LeadSession3");
		LeadSession4 = PlayerPrefs.GetInt ("LeadSession4");
		AngelSession1 = PlayerPrefs.GetInt ("AngelSession1");
		AngelSession2 = PlayerPrefs.GetInt ("AngelSession2");
		AngelSession3 = PlayerPrefs.GetInt ("AngelSession3");
		ArchfiendSession = PlayerPrefs.GetInt ("ArchfiendSession");
		NPC1Session1 = PlayerPrefs.GetInt ("NPC1Session1");
		NPC1Session2 = PlayerPrefs.GetInt ("NPC1Session2");
		NPC1Session3 = PlayerPrefs.GetInt ("NPC1Session3");
		NPC1Session4 = PlayerPrefs.GetInt ("NPC1Session4");
		NPC2Session1 = PlayerPrefs.GetInt ("NPC2Session1");
		NPC3Session1 = PlayerPrefs.GetInt ("NPC3Session1");
		NPC3Session2 = PlayerPrefs.GetInt ("NPC3Session2");
		NPC3Session3 = PlayerPrefs.GetInt ("NPC3Session3");
		NPC3Session4 = PlayerPrefs.GetInt ("NPC3Session4");
		levelnumber = PlayerPrefs.GetInt ("LevelNum");
		HP = PlayerPrefs.GetInt ("PlayerHP");
		Attack = PlayerPrefs.GetInt ("PlayerAttack");
		Defind = PlayerPrefs.GetInt ("PlayerDefind");
		Level = PlayerPrefs.GetInt ("PlayerLevel");
		Experience = PlayerPrefs.GetInt ("PlayerExe");
		Money = PlayerPrefs.GetInt ("PlayerMoney");
		key1num = PlayerPrefs.GetInt ("Key1Num");
		key2num = PlayerPrefs.GetInt ("Key2Num");
		key3num = PlayerPrefs.GetInt ("Key3Num");
	}

	/// <summary>
	/// Answers the stairs: isrebuild1 makes the floor above current, isrebuild2 the floor below.
	/// </summary>
	void Update()
	{
		if(PlayerController.isrebuild1) {
			PlayerController.isrebuild1 = false;
			levelnumber += 1;
			PlayerPrefs.SetInt ("LevelNum", levelnumber);
		}
		if(PlayerController.isrebuild2) {
			PlayerController.isrebuild2 = false;
			levelnumber -= 1;
			PlayerPrefs.SetInt ("LevelNum", levelnumber);
		}
	}
}
