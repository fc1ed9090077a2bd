// Stand-in for the EasySDK share service: keeps and logs the text that was shared, and sends nothing.
using UnityEngine;

public static class EasySDK
{
	public static string shared;

	public static void CallShare(string text)
	{
		shared = text;
		Debug.Log("share: " + text);
	}
}
