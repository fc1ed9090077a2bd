using UnityEngine;

public class Monster : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	/// <summary>
	/// Monsters are pooled; the CLS sweep returns them to the pool before a floor is rebuilt.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "CLS")
		{
			this.Recycle();
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	}
}
