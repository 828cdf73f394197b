using UnityEngine;

/// <summary>
/// Base of the components that exist once: Instance is the live component of type T, set when it
/// wakes and cleared when it is destroyed, and null while there is none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get { return instance; }
	}

	protected virtual void Awake()
	{
		instance = this as T;
	}

	protected virtual void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
}
