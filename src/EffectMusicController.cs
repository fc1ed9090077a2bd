/*
 * Keeps one sound-effect player across scene loads. The first instance to wake is kept and marked
 * DontDestroyOnLoad, and any later duplicate is destroyed. Instance finds an existing one or
 * creates an "AudioController" object. Play and PlayButtonAudio move the object to the main camera
 * before PlayOneShot.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour {

	private static EffectMusicController instance;	//音效
	private GameObject cameraTemp;
	private AudioSource audioSrc;
	
	private AudioClip buttonAudioClip;
	
	void Awake() {
		cameraTemp = GameObject.FindGameObjectWithTag("MainCamera"); 
		// Only the kept instance loads the button clip. A destroyed duplicate returns before
		// Setup.
		if (instance == null){
			instance = this;
			DontDestroyOnLoad(gameObject);
			this.buttonAudioClip = (AudioClip) Resources.Load("button_click");
			
		}else{
			if(instance != this){
				Destroy(gameObject);
				return;
			}
		}
		Setup();
	}

    public static EffectMusicController Instance{
        get{
            if(instance == null){ //處理執行時間順序
              instance = FindObjectOfType(typeof(EffectMusicController)) as EffectMusicController;              
              if(instance == null){
                  instance = new GameObject ("AudioController").AddComponent <EffectMusicController>();
              }
            }
            return instance;
        }
    }

	void Setup(){
		// An existing AudioSource is reused as is. Only a newly added one gets playOnAwake turned
		// off and its volume set from PlayerPrefsController.
		if (audioSrc == null){
			audioSrc = this.gameObject.GetComponent<AudioSource>();
		}
		if(audioSrc == null){
				audioSrc = this.gameObject.AddComponent<AudioSource>();
				audioSrc.playOnAwake = false;

				CheckSoundEffectState();
		}
	}
	 
	public void Play(AudioClip clip)
	{
		if (camera == null){
		    cameraTemp = GameObject.FindGameObjectWithTag("MainCamera"); 
		}
		this.gameObject.transform.position = cameraTemp.transform.position;
		audioSrc.PlayOneShot(clip);
 	}

	public void Stop()
	{
		audioSrc.Stop();
	}

	public void PlayButtonAudio(){
		if (camera == null){
		    cameraTemp = GameObject.FindGameObjectWithTag("MainCamera"); 
		}
		this.gameObject.transform.position = cameraTemp.transform.position;
		audioSrc.PlayOneShot(buttonAudioClip);
	}

	/// <summary>
	/// Volume is 0.5 when the stored state is turnOn and 0 for any other state.
	/// </summary>
	public void CheckSoundEffectState(){
		if(PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn)
			audioSrc.volume = 0.5f;
		else
			audioSrc.volume = 0;
	}

}
