/*
 * Loads the scene whose name matches an eScene value's name, replacing the current scene.
 */
using UnityEngine.SceneManagement;

/// <summary>
/// Switches scenes.
/// </summary>
public class SceneController : Singleton<SceneController>
{
	public enum eScene
	{
		Title,
	}

	public void ChangeScene(eScene scene)
	{
		SceneManager.LoadScene(scene.ToString());
	}
}
