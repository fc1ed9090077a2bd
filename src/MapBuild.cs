using UnityEngine;

public class MapBuild : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	/// <summary>
	/// Stay rather than Enter, so pieces already inside the CLS area when it turns on are still
	/// recycled.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "CLS")
		{
			this.Recycle();
		}
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		// An Angel touching an AM object is moved to a fixed spot instead of being recycled.
		if(this.tag == "Angel" && other.tag == "AM")
		{
			this.transform.position = new Vector3(122.5f,-110,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
}
