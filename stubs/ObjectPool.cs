// Stand-in for the ObjectPool plug-in: Recycle() gives an object back to its pool, that is, deactivates it.
using UnityEngine;

public static class ObjectPool
{
	public static void Recycle<T>(this T component) where T : Component
	{
		component.gameObject.SetActive(false);
	}
}
