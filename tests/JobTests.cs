/*
 * Drives the game through the host's scene and checks what a player would see or what gets saved.
 * Each test calls Start or NewGame from GameTest, which resets the engine, clears the game's
 * statics and rebuilds the scene, and then uses clicks, keys, touches, drags and waits made of
 * 0.02 s frames. The checks read live panels, the statics of GameController and PlayerController,
 * PlayerPrefs and the clips that the audio sources have played. Start with keepPrefs acts as a
 * reopened game that reads its saved values back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job in the design, through the scripts as the host's scene joins them.
public class JobTests : GameTest
{
	/// <summary>
	/// Read through Instance each time, since every Start drops the old objects and their sources.
	/// </summary>
	AudioSource Music { get { return BackgroundMusicController.Instance.GetComponent<AudioSource>(); } }
	AudioSource Effects { get { return EffectMusicController.Instance.GetComponent<AudioSource>(); } }

	[Fact]
	public void TitleOpensWithItsMusicAndTheSavedIcon()
	{
		Start();
		Assert.True(Music.isPlaying);
		Assert.Equal("TitleBGM", Music.clip.name);
		Assert.Equal("声音开", Get<tk2dSlicedSprite>("musicpic").spriteName);
		// turnOff is saved as 1; restarting with the prefs kept has the title read it back.
		PlayerPrefs.SetInt("Game_BGMusicState", (int)AudioState.turnOff);
		Start(keepPrefs: true);
		Assert.Equal("声音关", Get<tk2dSlicedSprite>("musicpic").spriteName);
	}

	[Fact]
	public void SoundSwitchTogglesAndSavesBoth()
	{
		Start();
		Click("SoundSwitch");
		Assert.Equal("声音关", Get<tk2dSlicedSprite>("musicpic").spriteName);
		Assert.Equal(0, Music.volume);
		Assert.Equal(0, Effects.volume);
		// Single: the button sound is the only effect played since Start.
		Assert.Equal("button_click", Effects.played.Single().name);
		Assert.Equal(1, PlayerPrefs.GetInt("Game_BGMusicState"));
		Assert.Equal(1, PlayerPrefs.GetInt("Game_SoundEffectState"));
		Click("SoundSwitch");
		Assert.Equal("声音开", Get<tk2dSlicedSprite>("musicpic").spriteName);
		Assert.Equal(0.5f, Music.volume);
		Assert.Equal(0.5f, Effects.volume);
	}

	[Fact]
	public void SettingsWriteDefaultsReadSavedAndReviewOnlyTurnsOn()
	{
		Start();
		Assert.Equal(AudioState.turnOn, PlayerPrefsController.Instance.soundEffectState);
		// The defaults are written on the first start, even though every prefs key was deleted.
		Assert.True(PlayerPrefs.HasKey("Game_BGMusicState") && PlayerPrefs.HasKey("Game_SoundEffectState") && PlayerPrefs.HasKey("Game_ReviewState"));
		PlayerPrefsController.Instance.ChangeReviewState();
		// A second call leaves it On rather than turning it back Off.
		PlayerPrefsController.Instance.ChangeReviewState();
		Assert.Equal(ReviewState.On, PlayerPrefsController.Instance.reviewState);
		PlayerPrefs.SetInt("Game_SoundEffectState", (int)AudioState.turnOff);
		Start(keepPrefs: true);
		Assert.Equal(ReviewState.On, PlayerPrefsController.Instance.reviewState);
		Assert.Equal(AudioState.turnOff, PlayerPrefsController.Instance.soundEffectState);
		// Only the effects key was changed, so music stays on.
		Assert.Equal(AudioState.turnOn, PlayerPrefsController.Instance.bgMusicState);
	}

	[Fact]
	public void NewGameStepsTheCutscenesAndResetsEverything()
	{
		Start();
		// Saved and in-memory values are set first, to see that a new game clears them.
		PlayerPrefsX.SetBool("Book", true);
		GameController.Money = 99;
		Click("StartButton", "nobutton");
		Assert.False(Live("AttentionScene"));
		Click("StartButton", "StartButton", "yesbutton");
		Assert.True(Live("Ani1") && !Live("TitleScene") && !Live("AttentionScene"));
		Click("A1", "A2", "A3", "A4", "A5");
		Assert.True(Live("Ani6") && !Live("Ani5"));
		Click("A6");
		Assert.True(Live("GameScene") && !Live("Ani6"));
		// In order: HP 2000, Attack 10, Defind 10, Level 1, Money 0, first key count 0, floor 0.
		Assert.Equal(new[] { 2000, 10, 10, 1, 0, 0, 0 }, new[] { GameController.HP, GameController.Attack, GameController.Defind, GameController.Level, GameController.Money, GameController.key1num, GameController.levelnumber });
		Assert.Equal(new[] { 2000, 10, 10, 1, 0 }, new[] { "PlayerHP", "PlayerAttack", "PlayerDefind", "PlayerLevel", "PlayerMoney" }.Select(PlayerPrefs.GetInt));
		Assert.False(PlayerController.isgetBook || PlayerPrefsX.GetBool("Book") || Live("BookButton"));
	}

	[Fact]
	public void RecordsContinueTheSavedGameAfterARestart()
	{
		NewGame();
		// Gold raises Money to 20 and saves it, and Record1 loads that value after the restart.
		scene.Touch("Gold");
		Start(keepPrefs: true);
		Click("RestartButton");
		Assert.True(Live("RecordScene"));
		Click("recordquit");
		Assert.False(Live("RecordScene"));
		Click("RestartButton", "Record2");
		Assert.True(Live("RecordScene") && !Live("GameScene"));
		Click("Record1");
		// RecordScene sits under TitleScene, so Live would be false anyway; activeSelf shows that
		// the panel itself was turned off.
		Assert.True(Live("GameScene") && !Live("TitleScene") && !scene.objects["RecordScene"].activeSelf);
		Assert.Equal(new[] { 2000, 10, 10, 20 }, new[] { GameController.HP, GameController.Attack, GameController.Defind, GameController.Money });
	}

	[Fact]
	public void ExitMenuHidesThePanelsAndLeadsBackToTheTitle()
	{
		NewGame();
		foreach (string panel in new[] { "ChargingshopScene", "GameshopScene", "Book", "Fly" }) scene.Open(panel, true);
		scene.Key(KeyCode.Escape);
		// The Panels order puts EndScene before GameScene; the four opened panels are all off
		// again.
		Assert.Equal(new[] { "EndScene", "GameScene" }, Scene.Panels.Where(Live));
		Click("returngame");
		Assert.False(Live("EndScene"));
		scene.Key(KeyCode.Alpha1);
		// Counted first, so the Single below sees exactly one clip started by the return.
		int played = Music.played.Count;
		Click("returnstartscene");
		Assert.Equal(new[] { "TitleScene" }, Scene.Panels.Where(Live));
		Assert.Equal("TitleBGM", Music.played.Skip(played).Single().name);
		Assert.False(Application.hasQuit);
		scene.Key(KeyCode.Escape);
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void EndingShowsAni8ThenTheTitle()
	{
		NewGame();
		scene.Open("Ani7", true);
		Click("A7");
		Assert.True(Live("Ani8") && !Live("Ani7"));
		int played = Music.played.Count;
		Click("A8");
		Assert.Equal(new[] { "TitleScene" }, Scene.Panels.Where(Live));
		Assert.Equal("TitleBGM", Music.played.Skip(played).Single().name);
	}

	[Fact]
	public void ShareHandsItsTextToTheShareService()
	{
		Start();
		EasySDK.shared = null;
		Click("ShareButton");
		Assert.StartsWith("经典的游戏", EasySDK.shared);
	}

	/// <summary>
	/// Both 4:3 screens, either way up, fit height; the taller 640 by 1136 fits width.
	/// </summary>
	[Theory]
	[InlineData(1024, 768, tk2dCameraResolutionOverride.AutoScaleMode.FitHeight)]
	[InlineData(768, 1024, tk2dCameraResolutionOverride.AutoScaleMode.FitHeight)]
	[InlineData(640, 1136, tk2dCameraResolutionOverride.AutoScaleMode.FitWidth)]
	public void CameraFitsTheScreenShape(int width, int height, tk2dCameraResolutionOverride.AutoScaleMode mode)
	{
		Start(width, height);
		Assert.Equal(mode, Get<tk2dCamera>("Main Camera").resolutionOverride[0].autoScaleMode);
	}

	[Fact]
	public void EffectsPlayAtTheCameraWithTheSavedVolume()
	{
		Start();
		scene.objects["Main Camera"].transform.position = new Vector3(5, 6, -10);
		AudioClip clip = new AudioClip("hit");
		EffectMusicController.Instance.Play(clip);
		EffectMusicController.Instance.PlayButtonAudio();
		Assert.Same(EffectMusicController.Instance, Object.FindObjectOfType(typeof(EffectMusicController)));
		Assert.Equal(new[] { "hit", "button_click" }, Effects.played.Select(played => played.name));
		// The effects object is at the camera's y of 6 after playing.
		Assert.Equal(6, EffectMusicController.Instance.transform.position.y);
		Assert.Equal(0.5f, Effects.volume);
		PlayerPrefsController.Instance.ChangeSoundEffectState();
		Assert.Equal(0, Effects.volume);
	}

	[Fact]
	public void HeroStartRestoresWandAndBookAndClearsTheRebuildFlags()
	{
		Start();
		PlayerPrefsX.SetBool("Book", true);
		PlayerPrefsX.SetBool("Wand", true);
		// Set before the game opens; the floor staying at 0 shows the flag was cleared before
		// GameController's Update could raise it.
		PlayerController.isrebuild1 = true;
		Click("RestartButton", "Record1");
		Assert.True(PlayerController.isgetBook && PlayerController.isgetWand && Live("BookButton"));
		Assert.Equal(0, GameController.levelnumber);
		PlayerPrefsX.SetBool("Book", false);
		Start(keepPrefs: true);
		Click("RestartButton", "Record1");
		Assert.False(Live("BookButton"));
	}

	[Fact]
	public void PickupsAddTheirValueAndAreSavedAndRecycled()
	{
		NewGame();
		string[] tags = { "Key1", "Key2", "Key3", "Gold", "Blood", "Box", "Shield", "caodun", "Sword", "dabaojian", "Gao", "Wand", "Book" };
		Assert.All(tags.Select(scene.Touch), thing => Assert.False(thing.gameObject.activeSelf));
		// Totals after all thirteen pickups, starting from the new game's stats, and the same
		// values saved.
		Assert.Equal(new[] { 1, 1, 1, 20, 5000, 80, 80 }, new[] { GameController.key1num, GameController.key2num, GameController.key3num, GameController.Money, GameController.HP, GameController.Defind, GameController.Attack });
		Assert.Equal(new[] { 1, 1, 1, 20, 5000, 80, 80 }, new[] { "Key1Num", "Key2Num", "Key3Num", "PlayerMoney", "PlayerHP", "PlayerDefind", "PlayerAttack" }.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerController.isgetGao && PlayerController.isgetWand && PlayerController.isgetBook && Live("BookButton"));
		Assert.True(new[] { "Gao", "Wand", "Book" }.All(PlayerPrefsX.GetBool));
	}

	[Fact]
	public void FightPlaysThenGivesMovementBack()
	{
		NewGame();
		Collider2D monster = scene.Touch("Monster");
		Assert.False(monster.gameObject.activeSelf);
		Assert.Equal("FightSound", Effects.played.Last().name);
		Assert.Equal("Fighting", Get<tk2dSpriteAnimator>("Player").playing);
		// 0.9 s is 45 frames and the fight still holds movement; 0.2 s more, 55 frames in all,
		// ends it with sprite 10.
		scene.Wait(0.9f);
		Assert.False(GameController.canmove);
		scene.Wait(0.2f);
		Assert.Null(Get<tk2dSpriteAnimator>("Player").playing);
		Assert.Equal(10, Get<tk2dSprite>("Player").spriteId);
		Assert.True(GameController.canmove);
	}

	[Fact]
	public void StairsSweepThenChangeTheFloor()
	{
		NewGame();
		scene.Touch("StairUp");
		// Wait(0.25) runs 13 frames, 0.26 s, with the sweep still on; the next Wait(0.1) brings
		// 0.36 s and the floor change, saved at once.
		scene.Wait(0.25f);
		Assert.True(Live("CLS"));
		Assert.Equal(0, GameController.levelnumber);
		scene.Wait(0.1f);
		Assert.False(Live("CLS"));
		Assert.Equal(1, GameController.levelnumber);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNum"));
		scene.Touch("StairDown");
		scene.Wait(0.4f);
		Assert.Equal(0, GameController.levelnumber);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNum"));
	}

	[Theory]
	[InlineData("Door1", 10)]
	[InlineData("Door2", 18)]
	[InlineData("Door3", 22)]
	public void DoorsResetOpenAndAreRecycled(string door, int closed)
	{
		NewGame();
		// Sprite 99 and a switched-off door show that Door() both re-enables the door and resets
		// its sprite to the closed one.
		Get<tk2dSprite>(door).spriteId = 99;
		scene.Open(door, false);
		scene.Door(door);
		Assert.Equal(closed, Get<tk2dSprite>(door).spriteId);
		Assert.Equal("DoorOpen" + door.Last(), Get<tk2dSpriteAnimator>(door).playing);
		// Wait(0.3) is 15 frames with the door still live; Wait(0.15) adds 8, 0.46 s in all, by
		// which time the door is recycled and movement is back.
		scene.Wait(0.3f);
		Assert.True(Live(door));
		Assert.False(GameController.canmove);
		scene.Wait(0.15f);
		Assert.False(Live(door));
		Assert.True(GameController.canmove);
	}

	[Fact]
	public void SweepRecyclesFloorPiecesAndTheAngelMoves()
	{
		NewGame();
		scene.Angel();
		Assert.Equal("(122.5, -110, 0)", scene.objects["Angel"].transform.position.ToString());
		// Entering alone leaves MapBuild live; the stay sent each frame while CLS is live recycles
		// every piece.
		scene.objects["MapBuild"].SendMessage("OnTriggerEnter2D", scene.objects["CLS"].GetComponent<Collider2D>());
		Assert.True(Live("MapBuild"));
		scene.Open("CLS", true);
		scene.Frame();
		Assert.DoesNotContain(Scene.Pieces, Live);
	}

	[Fact]
	public void DialoguesSetTheirLinesOnEnable()
	{
		NewGame();
		foreach (string dialogue in Scene.Dialogues) scene.Open(dialogue, true);
		// N1 and N3 stay null; the others keep their line breaks.
		Assert.Equal(new[] { "我：仙子，我找到了你的魔杖。", "我：你个垃圾！你把我女朋友凯特琳怎\n么样了！！！", "我：！！！！仙子？", null, "神秘人：我不需要你救，我的计划还没\n完成。", null },
			Scene.Dialogues.Select(dialogue => Get<tk2dTextMesh>(dialogue).text));
	}

	[Fact]
	public void ManualShowsTheFloorsDamageAndScrolls()
	{
		NewGame();
		// Floor 1 is set before the Book opens, when its entries are laid out.
		GameController.levelnumber = 1;
		scene.Open("Book", true);
		Assert.Equal(new[] { "M21", "M22", "M23", "M24", "M25", "M26", "M28" }, Enumerable.Range(21, 24).Select(n => "M" + n).Where(Live));
		// Live entries stack down from 115 in steps of 160: the seventh, M28, sits at 115 - 6 ×
		// 160 = -845.
		Assert.Equal(new[] { 115f, -45, -205, -365, -525, -685, -845 }, new[] { 21, 22, 23, 24, 25, 26, 28 }.Select(n => scene.objects["M" + n].transform.position.y));
		Assert.Equal("50", Get<tk2dTextMesh>("T21").text);
		scene.Drag(100, 400);
		// A drag from 100 to 400 moves the Book up by 300, to y 300.
		Assert.Equal(300, scene.objects["Book"].transform.position.y);
		scene.Open("Book", false);
		Assert.DoesNotContain(Enumerable.Range(21, 24), n => Live("M" + n));
		// Closing hides every entry and puts M28 back at 115.
		Assert.Equal(115, scene.objects["M28"].transform.position.y);
	}
}
