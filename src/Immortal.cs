/*
 * Keeps the attached GameObject alive across scene loads.
 */
using UnityEngine;

public class Immortal : MonoBehaviour
{
	private void Awake()
	{
		GameObject.DontDestroyOnLoad(this.gameObject);
	}
}
