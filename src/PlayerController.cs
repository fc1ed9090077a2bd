/*
 * Reacts to whatever the player's trigger collider touches, going by its tag. Most pickups are
 * recycled, raise a GameController stat or set a static flag, and save that value to PlayerPrefs
 * at once. Stairs show the CLS object for a moment, then set a static rebuild flag that OnEnable
 * clears again. Monsters play a fight sound and animation, and a coroutine then resets the sprite
 * and lets the player move.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour {

	public static  bool isrebuild1 =false;
	public static bool isrebuild2;
	public GameObject CLS;
	public static bool isgetGao;
	public static bool isgetBook;
	public GameObject BookButton;
	public static bool isgetWand;
	public GameObject LSButton4;
	public AudioClip FightSound;
	/// <summary>
	/// Restores the wand and book flags from saved prefs, and the book button's visibility follows
	/// the saved book flag.
	/// </summary>
	void Start()
	{
		isgetWand = PlayerPrefsX.GetBool("Wand");
		isgetBook = PlayerPrefsX.GetBool("Book");
		if(isgetBook)
		{
			BookButton.SetActive(true);
		}
		else
		{
			BookButton.SetActive(false);
		}
	}

	/// <summary>
	/// Each enable clears both rebuild flags; only wait1 and wait2 set them again.
	/// </summary>
	void OnEnable()
	{
		isrebuild1 = false;
		isrebuild2 = false;
	}
	
	
	void OnTriggerEnter2D (Collider2D other)
	{
		
		if(other.tag == "StairUp")
		{
			StartCoroutine(wait1());
		}
		if(other.tag == "StairDown")
		{
			StartCoroutine(wait2());
		}	
		if(other.tag == "Key1")
		{
			other.Recycle();
			GameController.key1num+=1;
			
			PlayerPrefs.SetInt("Key1Num",GameController.key1num);
		}
		if(other.tag == "Key2")
		{
			other.Recycle();
			GameController.key2num+=1;
			PlayerPrefs.SetInt("Key2Num",GameController.key2num);
		}
		if(other.tag == "Key3")
		{
			other.Recycle();
			GameController.key3num+=1;
			PlayerPrefs.SetInt("Key3Num",GameController.key3num);
		}
		if(other.tag == "Gold")
		{
			other.Recycle();
			GameController.Money+=20;	
			PlayerPrefs.SetInt("PlayerMoney",GameController.Money);
		}
		if(other.tag == "Blood")
		{
			other.Recycle();
			GameController.HP+=500;	
			PlayerPrefs.SetInt("PlayerHP",GameController.HP);
		}
		if(other.tag == "Monster")
		{
			other.Recycle();
			EffectMusicController.Instance.Play(FightSound);
			GetComponent<tk2dSpriteAnimator>().Play("Fighting");
			StartCoroutine(fightover());
		}
		// Each tag check is a separate if, so on level 21 a Monster contact starts both fightover
		// and wait3.
		if(other.tag == "Monster" && GameController.levelnumber == 21)
		{
			StartCoroutine(wait3());
		}
		if(other.tag == "Gao")
		{
			other.Recycle();
			isgetGao = true;
			PlayerPrefsX.SetBool("Gao",isgetGao);
		}
		if(other.tag == "Shield")
		{
			other.Recycle();
			GameController.Defind+=20;
			PlayerPrefs.SetInt("PlayerDefind",GameController.Defind);
		}
		if(other.tag == "Book")
		{
			other.Recycle();
			isgetBook = true;
			BookButton.SetActive(true);
			PlayerPrefsX.SetBool("Book",isgetBook);
		}
		if(other.tag == "Sword")
		{
			other.Recycle();
			GameController.Attack+=20;
			PlayerPrefs.SetInt("PlayerAttack",GameController.Attack);
		}
		if(other.tag == "dabaojian")
		{
			other.Recycle();
			GameController.Attack+=50;
			PlayerPrefs.SetInt("PlayerAttack",GameController.Attack);
		}
		if(other.tag == "caodun")
		{
			other.Recycle();
			GameController.Defind+=50;
			PlayerPrefs.SetInt("PlayerDefind",GameController.Defind);
		}
		if(other.tag == "Wand")
		{
			other.Recycle();
			isgetWand = true;
			PlayerPrefsX.SetBool("Wand",isgetWand);
		}

		if(other.tag == "Box")
		{
			other.Recycle();
			// Doubles HP instead of adding to it, so 800 becomes 1600 before it is saved.
			GameController.HP*=2;
			PlayerPrefs.SetInt("PlayerHP",GameController.HP);
		}
	}
	
	
	/// <summary>
	/// Shows CLS for 0.3 seconds, hides it, and only then sets isrebuild1.
	/// </summary>
	IEnumerator wait1()
	{
		CLS.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		CLS.SetActive(false);
		isrebuild1 = true;
	}
	
	IEnumerator wait2()
	{
		CLS.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		CLS.SetActive(false);
		isrebuild2 = true;
	}

	/// <summary>
	/// Starts together with fightover, which sets canmove true at 1 second, so this 1.5-second
	/// canmove=false comes later and wins.
	/// </summary>
	IEnumerator wait3()
	{
		yield return new WaitForSeconds(1.5f);
		GameController.canmove = false;
		LSButton4.SetActive(true);
	}

	IEnumerator fightover()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<tk2dSpriteAnimator>().Stop();
		// After the animation stops, the sprite is set to id 10 and movement is enabled again.
		GetComponent<tk2dSprite>().spriteId = 10;
		GameController.canmove = true;
	}
}
