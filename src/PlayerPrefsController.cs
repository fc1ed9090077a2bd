/*
 * A singleton created on first access that loads the background music, sound effect and review
 * states from PlayerPrefs, saving a default for any missing key. The toggle methods flip a state,
 * save it, and tell the matching audio controller to check the new state.
 */
using UnityEngine;

public class PlayerPrefsController {
	private const string Game_BGMusicState = "Game_BGMusicState";
	private const  string Game_SoundEffectState = "Game_SoundEffectState";
	private const  string Game_ReviewState = "Game_ReviewState";
	public AudioState bgMusicState;
	
	public AudioState soundEffectState;
	
	
	public ReviewState reviewState;
	private static PlayerPrefsController instance;
	public static PlayerPrefsController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new PlayerPrefsController ();
				instance.GetAllPrefs();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Missing keys default to turnOn for both audio states and Off for review, and are saved at
	/// once so later reads find them.
	/// </summary>
	private void GetAllPrefs()
	{
		if(PlayerPrefs.HasKey(Game_BGMusicState))
		{
			// The stored int is cast straight back to the enum, so saved numbers must match the
			// enum's underlying values.
			bgMusicState = (AudioState)PlayerPrefs.GetInt (Game_BGMusicState);
		}
		else
		{
			bgMusicState = AudioState.turnOn;
			PlayerPrefs.SetInt (Game_BGMusicState, (int)bgMusicState);
		}
		if(PlayerPrefs.HasKey(Game_SoundEffectState))
		{
			soundEffectState = (AudioState)PlayerPrefs.GetInt (Game_SoundEffectState);
		}
		else
		{
			soundEffectState = AudioState.turnOn;
			PlayerPrefs.SetInt (Game_SoundEffectState, (int)soundEffectState);
		}
		
		if(PlayerPrefs.HasKey(Game_ReviewState))
		{
			reviewState = (ReviewState)PlayerPrefs.GetInt (Game_ReviewState);
		}
		else
		{
			reviewState =  ReviewState.Off;
			PlayerPrefs.SetInt (Game_ReviewState, (int)reviewState);
		}
	}
	
	
	public void ChangeBgMusicState()
	{
		if(bgMusicState == AudioState.turnOn)
		{
			bgMusicState = AudioState.turnOff;
		}
		else
		{
			bgMusicState = AudioState.turnOn;
		}
		
		PlayerPrefs.SetInt (Game_BGMusicState, (int)bgMusicState);
		BackgroundMusicController.Instance.CheckBGMusicState();
	}
	
	public void ChangeSoundEffectState()
	{
		if(soundEffectState == AudioState.turnOn)
		{
			soundEffectState = AudioState.turnOff;
		}
		else
		{
			soundEffectState = AudioState.turnOn;
		}
		Debug.Log(soundEffectState);
		PlayerPrefs.SetInt (Game_SoundEffectState, (int)soundEffectState);
		EffectMusicController.Instance.CheckSoundEffectState();
	}
	
	/// <summary>
	/// Only switches Off to On; once the state is On, calls do nothing, so this method never sets
	/// it back to Off.
	/// </summary>
	public void ChangeReviewState()
	{
		if(reviewState == ReviewState.Off)
		{
			reviewState = ReviewState.On;
			PlayerPrefs.SetInt (Game_ReviewState, (int)reviewState);
		}
	}
}
