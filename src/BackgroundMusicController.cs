using UnityEngine;

/// <summary>
/// Background music player that persists across scenes. Only one instance is kept alive.
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	private static BackgroundMusicController instance;	//背景音乐
	private AudioSource audioSrc;

	void Awake() {
		if (instance == null){
			instance = this;
			DontDestroyOnLoad(gameObject);
		}else{
			if(instance != this){
				Destroy(gameObject);
				return;
			}
		}
		Setup();
	}

	public static BackgroundMusicController Instance{
		get{
			if(instance == null){
				instance = FindObjectOfType(typeof(BackgroundMusicController)) as BackgroundMusicController;
				if(instance == null){
					instance = new GameObject ("BGMusicController").AddComponent <BackgroundMusicController>();
				}
			}
			return instance;
		}
	}

	void Setup(){
		if (audioSrc == null){
			audioSrc = this.gameObject.GetComponent<AudioSource>();
		}
		if(audioSrc == null){
			audioSrc = this.gameObject.AddComponent<AudioSource>();
			audioSrc.playOnAwake = false;

			CheckBGMusicState();
		}
	}

	/// <summary>
	/// Loops the clip until another one is played.
	/// </summary>
	public void Play(AudioClip clip)
	{
		audioSrc.clip = clip;
		audioSrc.loop = true;
		audioSrc.Play();
	}

	public void CheckBGMusicState(){
		// Music plays at 0.5 volume when the setting is on and is muted otherwise.
		if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn)
			audioSrc.volume = 0.5f;
		else
			audioSrc.volume = 0;
	}

}
