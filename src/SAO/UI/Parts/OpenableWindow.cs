using System;
using System.Collections;
using UnityEngine;

namespace SAO.UI.Parts
{
	/// <summary>
	/// A window that takes a frame to open or close, as its view's animation would, then calls back.
	/// </summary>
	public class OpenableWindow : MonoBehaviour, IOpenable
	{
		public bool IsOpen { get; private set; }

		public void Open(Action callback = null)
		{
			StartCoroutine(Change(true, callback));
		}

		public void Close(Action callback = null)
		{
			StartCoroutine(Change(false, callback));
		}

		private IEnumerator Change(bool open, Action callback)
		{
			yield return null;
			IsOpen = open;
			if (callback != null)
			{
				callback();
			}
		}
	}
}
