using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SAO.UI
{
	/// <summary>
	/// Root of the UI: loads views from asset bundles and places them on its canvases, which are
	/// children of its own object, in the order of their priority; owns the loading screen.
	/// </summary>
	public class UIManager : Singleton<UIManager>
	{
		public enum CanvasType
		{
			Main,
			Name,
		}

		/// <summary>The canvas of each CanvasType, as a path under this object.</summary>
		private static readonly string[] CanvasPaths = { "UICamera/UICanvas", "UICamera/MainCanvas" };

		public static DrawLoadFull DrawLoadFull { get; } = new DrawLoadFull();

		private Dictionary<GameObject, int> priorities = new Dictionary<GameObject, int>();

		protected override void Awake()
		{
			base.Awake();
			var uiCamera = new GameObject("UICamera");
			uiCamera.transform.SetParent(transform, false);
			foreach (var path in CanvasPaths)
			{
				new GameObject(path.Split('/')[1]).AddComponent<RectTransform>().SetParent(uiCamera.transform, false);
			}
		}

		public Transform GetCanvas(CanvasType canvasType)
		{
			return transform.Find(CanvasPaths[(int)canvasType]);
		}

		/// <summary>Hands back the asset, or a copy of it ("name(Clone)") when instantiate is set; null when it does not load.</summary>
		public IEnumerator LoadAsset(string path, string assetName, Action<GameObject> callback, bool instantiate)
		{
			GameObject asset = null;
			yield return ResourceManager.Instance.GetObject<GameObject>(path, assetName, (GameObject x) => { asset = x; });
			callback(asset != null && instantiate ? Instantiate(asset) : asset);
		}

		/// <summary>
		/// Puts the view on the canvas after every view of the same or a lower priority, so a higher
		/// priority is drawn over a lower one.
		/// </summary>
		public void SetParentCanvas(CanvasType canvasType, GameObject obj, CanvasPriorty priority, bool worldPositionStays, bool active)
		{
			var canvas = GetCanvas(canvasType);
			obj.transform.SetParent(canvas, worldPositionStays);
			priorities[obj] = (int)priority;
			int index = canvas.Cast<Transform>().Count(x => x != obj.transform && Priority(x.gameObject) <= (int)priority);
			obj.transform.SetSiblingIndex(index);
			obj.SetActive(active);
		}

		public void RemoveFromCanvas(GameObject obj)
		{
			priorities.Remove(obj);
			obj.transform.SetParent(null, false);
		}

		private int Priority(GameObject obj)
		{
			int priority;
			priorities.TryGetValue(obj, out priority);
			return priority;
		}
	}
}
