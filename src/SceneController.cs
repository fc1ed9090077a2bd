/*
 * Drives the title menu and its panels by switching GameObjects on and off. A start button opens a
 * confirm panel. Confirming plays a chain of intro objects from Ani1 through Ani6, and the last
 * step resets saved progress and shows the game scene. A restart button opens a record panel whose
 * two slots enter the game scene, the second only when a save flag read at startup is set. A
 * separate Ani7 to Ani8 chain leads back to the title, and Update handles the Escape and 1 keys.
 */
using UnityEngine;

public class SceneController : MonoBehaviour
{
	public GameObject GameScene;
	public GameObject TitleScene;
	public GameObject EndScene;
	public GameObject musicpic;
	public AudioClip TitleBGM;
	public GameObject Ani1;
	public GameObject Ani2;
	public GameObject Ani3;
	public GameObject Ani4;
	public GameObject Ani5;
	public GameObject Ani6;
	public GameObject Ani7;
	public GameObject Ani8;
	public GameObject AttentionScene;
	public GameObject RecordScene;
	public GameObject ChargingshopScene;
	public GameObject GameshopScene;
	public GameObject Book;
	public GameObject Fly;
	/// <summary>
	/// Set while the attention or record panel is open. StartButton and RestartButton both check
	/// it, so opening one panel blocks the other until a yes, no, quit or record choice clears it.
	/// </summary>
	bool isattention=false;
	/// <summary>
	/// Static so other classes can read it; Record2 sets it true and A6 sets it false.
	/// </summary>
	public static bool isrecord2=false;
	/// <summary>
	/// Loaded once in Start from PlayerPrefsX; Record2 does nothing while it is false.
	/// </summary>
	public static bool issave2;
	void Start () 
	{
		BackgroundMusicController.Instance.Play (TitleBGM);
		// Picks the icon sprite from the saved background music state; CheckSound repeats the same
		// choice after each toggle.
		if(PlayerPrefsController.Instance.bgMusicState==AudioState.turnOff) {
			musicpic.GetComponent<tk2dSlicedSprite>().SetSprite("声音关");
		} else {
			musicpic.GetComponent<tk2dSlicedSprite>().SetSprite("声音开");
		}
		issave2=PlayerPrefsX.GetBool ("issave2");

	}

	void SoundSwitch() {
		EffectMusicController.Instance.PlayButtonAudio();
		// Background music and sound effect states are flipped together, but the icon follows only
		// the background music state.
		PlayerPrefsController.Instance.ChangeBgMusicState();
		PlayerPrefsController.Instance.ChangeSoundEffectState();
		CheckSound();
	}

	void CheckSound() {
		if(PlayerPrefsController.Instance.bgMusicState==AudioState.turnOff) {
			musicpic.GetComponent<tk2dSlicedSprite>().SetSprite("声音关");
		} else {
			musicpic.GetComponent<tk2dSlicedSprite>().SetSprite("声音开");
		}
	}

	void StartButton()
	{
		if(!isattention) {
			AttentionScene.SetActive (true);
			isattention=true;
		}

	}

	/// <summary>
	/// Closes the confirm panel and the title, then starts the intro at Ani1. Each A method after
	/// it hides its own object and shows the next one.
	/// </summary>
	void yesbutton()
	{
		AttentionScene.SetActive (false);
		isattention = false;
		this.TitleScene.SetActive (false);
		Ani1.SetActive (true);
	}

	void A1()
	{
		Ani1.SetActive (false);
		Ani2.SetActive (true);
	}

	void A2()
	{
		Ani2.SetActive (false);
		Ani3.SetActive (true);
	}

	void A3()
	{
		Ani3.SetActive (false);
		Ani4.SetActive (true);
	}

	void A4()
	{
		Ani4.SetActive (false);
		Ani5.SetActive (true);
	}

	void A5()
	{
		Ani5.SetActive (false);
		Ani6.SetActive (true);
	}

	/// <summary>
	/// Last intro step. It resets each progress value in GameController and PlayerController to its
	/// new-game value and writes it to PlayerPrefs under its key, so a later load reads the fresh
	/// values. Starting stats are HP 2000, attack 10, defence 10 and level 1, with zero experience,
	/// money and keys. issave2 is not touched, so the second record slot stays available after a
	/// new game.
	/// </summary>
	void A6()
	{
		Ani6.SetActive (false);

		//newgame
		//initial  isfirst==0
		GameController.firststart = 0;
		PlayerPrefs.SetInt ("isfirststart", GameController.firststart);


		//item didnt get
		PlayerController.isgetGao = false;
		PlayerController.isgetBook = false;
		PlayerController.isgetWand = false;

		PlayerPrefsX.SetBool ("Gao", PlayerController.isgetGao);
		PlayerPrefsX.SetBool ("Book", PlayerController.isgetBook);
		PlayerPrefsX.SetBool ("Wand", PlayerController.isgetWand);

		//session record
		GameController.highlevel=0;
		PlayerPrefs.SetInt ("highlevel", GameController.highlevel);

		GameController.LeadSession1 = 0;
		PlayerPrefs.SetInt ("LeadSession1", GameController.LeadSession1);
		
		GameController.LeadSession2 = 0;
		PlayerPrefs.SetInt ("LeadSession2", GameController.LeadSession2);
		
		GameController.LeadSession3 = 0;
		PlayerPrefs.SetInt ("LeadSession3", GameController.LeadSession3);
		
		GameController.LeadSession4 = 0;
		PlayerPrefs.SetInt ("LeadSession4", GameController.LeadSession4);
		
		GameController.AngelSession1 = 0;
		PlayerPrefs.SetInt ("AngelSession1", GameController.AngelSession1);
		
		GameController.AngelSession2 = 0;
		PlayerPrefs.SetInt ("AngelSession2", GameController.AngelSession2);
		
		GameController.AngelSession3 = 0;
		PlayerPrefs.SetInt ("AngelSession3", GameController.AngelSession3);
		
		GameController.ArchfiendSession = 0;
		PlayerPrefs.SetInt ("ArchfiendSession", GameController.ArchfiendSession);
		
		GameController.NPC1Session1 = 0;
		PlayerPrefs.SetInt ("NPC1Session1", GameController.NPC1Session1);
		
		GameController.NPC1Session2 = 0;
		PlayerPrefs.SetInt ("NPC1Session2", GameController.NPC1Session2);
		
		GameController.NPC1Session3 = 0;
		PlayerPrefs.SetInt ("NPC1Session3", GameController.NPC1Session3);
		
		GameController.NPC1Session4 = 0;
		PlayerPrefs.SetInt ("NPC1Session4", GameController.NPC1Session4);
		
		GameController.NPC2Session1 = 0;
		PlayerPrefs.SetInt ("NPC2Session1", GameController.NPC2Session1);
		
		GameController.NPC3Session1 = 0;
		PlayerPrefs.SetInt ("NPC3Session1", GameController.NPC3Session1);
		
		GameController.NPC3Session2 = 0;
		PlayerPrefs.SetInt ("NPC3Session2", GameController.NPC3Session2);
		
		GameController.NPC3Session3 = 0;
		PlayerPrefs.SetInt ("NPC3Session3", GameController.NPC3Session3);
		
		GameController.NPC3Session4 = 0;
		PlayerPrefs.SetInt ("NPC3Session4", GameController.NPC3Session4);

		isrecord2 = false;

		GameController.levelnumber = 0;
		PlayerPrefs.SetInt ("LevelNum", GameController.levelnumber);
		
		GameController.HP = 2000;
		PlayerPrefs.SetInt ("PlayerHP", GameController.HP);
		
		GameController.Attack = 10;
		PlayerPrefs.SetInt ("PlayerAttack", GameController.Attack);
		
		GameController.Defind = 10;
		PlayerPrefs.SetInt ("PlayerDefind", GameController.Defind);

		GameController.Level = 1;
		PlayerPrefs.SetInt ("PlayerLevel", GameController.Level);
		
		GameController.Experience = 0;
		PlayerPrefs.SetInt ("PlayerExe", GameController.Experience);
		
		GameController.Money = 0;
		PlayerPrefs.SetInt ("PlayerMoney", GameController.Money);
		
		GameController.key1num = 0;
		PlayerPrefs.SetInt ("Key1Num", GameController.key1num);
		
		GameController.key2num = 0;
		PlayerPrefs.SetInt ("Key2Num", GameController.key2num);
		
		GameController.key3num = 0;
		PlayerPrefs.SetInt ("Key3Num", GameController.key3num);
		
		// The game scene is shown only after every value above has been reset and stored.
		GameScene.SetActive (true);
	}

	void A7()
	{
		Ani7.SetActive (false);
		Ani8.SetActive (true);
	}

	/// <summary>
	/// Ends the Ani7 to Ani8 chain by hiding the game scene, showing the title and restarting the
	/// title music.
	/// </summary>
	void A8()
	{
		Ani8.SetActive (false);
		GameScene.SetActive (false);
		this.TitleScene.SetActive (true);
		BackgroundMusicController.Instance.Play (TitleBGM);
	}

	void nobutton()
	{
		isattention = false;
		AttentionScene.SetActive (false);
	}

	void recordquit()
	{
		RecordScene.SetActive (false);
		isattention = false;
	}

	void RestartButton()
	{
		if(!isattention) {
			RecordScene.SetActive (true);
			isattention=true;
		}
	}

	/// <summary>
	/// Enters the game scene with no save check and leaves isrecord2 as it is.
	/// </summary>
	void Record1()
	{
		RecordScene.SetActive (false);
		isattention = false;
		this.TitleScene.SetActive (false);
		GameScene.SetActive (true);
	}

	/// <summary>
	/// Unlike Record1, this does nothing while issave2 is false, so the record panel stays open and
	/// isattention stays set.
	/// </summary>
	void Record2()
	{
		if(issave2) {
			RecordScene.SetActive (false);
			isrecord2 = true;
			isattention = false;
			this.TitleScene.SetActive (false);
			GameScene.SetActive (true);
		}
	}

	/// <summary>
	/// Goes from the end panel back to the title, restarting the title music first.
	/// </summary>
	void returnstartscene()
	{
		BackgroundMusicController.Instance.Play (TitleBGM);
		EndScene.SetActive (false);
		GameScene.SetActive (false);
		this.TitleScene.SetActive (true);
	}

	/// <summary>
	/// Hides only the end panel and leaves the game scene as it was.
	/// </summary>
	void returngame()
	{
		EndScene.SetActive (false);
	}

	void Update()
	{
		// GetKey is true on every frame the key is held, so this runs repeatedly while Escape or 1
		// is down. In the game scene it hides the shop, Book and Fly panels and shows the end
		// panel.
		if(Input.GetKey(KeyCode.Escape)||Input.GetKey(KeyCode.Alpha1)){
			if(GameScene.activeSelf){
				ChargingshopScene.SetActive(false);
				GameshopScene.SetActive(false);
				Book.SetActive(false);
				Fly.SetActive(false);
				EndScene.SetActive(true);
			}
		}
		if(Input.GetKey(KeyCode.Escape)||Input.GetKey(KeyCode.Alpha1)){
			// From the title screen the same keys quit the application.
			if(this.TitleScene.activeSelf){
				Application.Quit();
			}
		}
	}

	void ShareButton()
	{
		// Hands a fixed promotional text to EasySDK's share call.
		EasySDK.CallShare("经典的游戏，奇怪的玩法，奇怪的魔塔之旅结局由你来定，快来玩我吧！");
	}
}
