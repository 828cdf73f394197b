using SAO.UI;
using UnityEngine;

/// <summary>
/// The boot scene: the objects and components the boot needs. The managers are kept across scene
/// loads; LaunchLoad's object is not.
/// </summary>
public static class BootScene
{
	public static LaunchLoad Build()
	{
		var managers = new GameObject("Managers");
		managers.AddComponent<Immortal>();
		managers.AddComponent<FadeManager>();
		managers.AddComponent<ResourceManager>();
		managers.AddComponent<DbInstance>();
		managers.AddComponent<SceneController>();
		return new GameObject("LaunchLoad").AddComponent<LaunchLoad>();
	}
}
