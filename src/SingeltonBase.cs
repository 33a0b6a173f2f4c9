using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour {
	private static T instance;

	// The scene's T, else one on a new GameObject; a destroyed one is looked up again.
	public static T Instance {
		get {
			if(instance == null)
			{
				instance = FindObjectOfType<T>();
				if(instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
