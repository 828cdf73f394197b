/*
 * Runs GET and POST requests as coroutines on a singleton, retries failed attempts after a pause,
 * and reports a result code and the body through a callback. Http runs a loop that starts one
 * request on each pass and hands it to HttpImpl. HttpImpl waits on downloadCheckTimeOut, then
 * writes the outcome back through closures over Http's local result and retry count. The loop ends
 * when that result leaves Invalid or the retries run out. One cancel flag serves all requests on
 * the instance, and each Http call clears it when it starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HttpUtil : Singleton<HttpUtil>
{
	public enum eResult
	{
		Invalid = 0,
		Succeed = 1,
		Failed = 2,
		Timeout = 3,
		Cancel = 4
	}

	public class PostParam
	{
		private Dictionary<string, Param> postField = new Dictionary<string, Param>();

		/// <summary>
		/// When set, this is sent as the whole POST body and the fields in Dic are ignored.
		/// </summary>
		public byte[] RequestBodyRaw = null;
		public Dictionary<string, string> RequestHeader = new Dictionary<string, string>();

		public Dictionary<string, Param> Dic { get { return this.postField; } }

		public void Clear()
		{
			this.Dic.Clear();
		}

		public void AddString(string key, string val)
		{
			Param v = new Param();
			v.Data = val;
			// Dictionary.Add throws on a repeated key, so each key can be added only once until
			// Clear.
			this.postField.Add(key, v);
		}

		public void AddBinary(string key, byte[] val)
		{
			Param v = new Param();
			v.Bytes = val;
			this.postField.Add(key, v);
		}

		public void Add(string key, Param val)
		{
			this.postField.Add(key, val);
		}
	}

	public class Param
	{
		public string Data { get; set; }
		public byte[] Bytes { get; set; }
	}

	public string LastHttpErrorCode { get; protected set; }
	/// <summary>
	/// Set by ReqCancel and read both while a download runs and after it ends.
	/// </summary>
	private bool isCancel = false;
	[SerializeField]
	private float timeout = 15.0f;
	[SerializeField]
	private int maxRetry = 3;
	/// <summary>
	/// Seconds to wait between a failed attempt and the next one.
	/// </summary>
	private readonly float retryWait = 3.0f;

	public void ReqCancel()
	{
		this.isCancel = true;
	}

	public void HttpGetBytes(string url, Action<eResult, byte[]> resultCallback, Action retryCallback)
	{
		StartCoroutine(this.Http<byte[]>(url, null, resultCallback, retryCallback));
	}

	public void HttpGetString(string url, Action<eResult, string> resultCallback, Action retryCallback)
	{
		StartCoroutine(this.Http<string>(url, null, resultCallback, retryCallback));
	}

	public void HttpPostBytes(string url, PostParam postField, Action<eResult, byte[]> resultCallback, Action retryCallback)
	{
		StartCoroutine(this.Http<byte[]>(url, postField, resultCallback, retryCallback));
	}

	public void HttpPostString(string url, PostParam postField, Action<eResult, string> resultCallback, Action retryCallback)
	{
		StartCoroutine(this.Http<string>(url, postField, resultCallback, retryCallback));
	}

	/// <summary>
	/// T must be string or byte[]; any other type takes the byte branch and its cast throws. A
	/// success with an empty body yields Failed without a retry, because only Invalid keeps the
	/// loop going.
	/// </summary>
	public IEnumerator Http<T>(string url, PostParam postField, Action<eResult, T> resultCallback, Action retryCallback)
	{
		T ret = default(T);
		eResult result = eResult.Invalid;
		int retry = 0;
		this.isCancel = false;
		this.LastHttpErrorCode = string.Empty;

		Action<WWW> successCallback = (WWW www) => {
			if (typeof(T) == typeof(string))
			{
				ret = (T)((object)www.text);
				result = string.IsNullOrEmpty(www.text) == false ? eResult.Succeed : eResult.Failed;
			}
			else
			{
				ret = (T)((object)www.bytes);
				result = www.bytes.Length > 0	? eResult.Succeed : eResult.Failed;
			}
		};

		Action cancelCallback = () => {
			result = eResult.Cancel;
			if (null != resultCallback)
			{
				resultCallback(eResult.Cancel, default(T));
			}
		};

		Action<eResult, int> retryResultCallback = (eResult resultCode, int retryCount) => {
			retry = retryCount;
			result = resultCode;
		};

		// With maxRetry 3, attempts run at retry 0, 1 and 2. The third failure raises the count to
		// 3 and ends the loop with Timeout.
		while (retry < maxRetry && eResult.Invalid == result)
		{
			if (null != postField)
			{
				if (null != postField.RequestBodyRaw)
				{
					using (WWW www = new WWW(url, postField.RequestBodyRaw))
					{
						yield return StartCoroutine(this.HttpImpl<T>(www, retry, this.timeout, retryCallback, successCallback, cancelCallback, retryResultCallback));
					}
				}
				else
				{
					WWWForm form = new WWWForm();
					foreach (var item in postField.Dic)
					{	
						// A Param that holds both Data and Bytes adds a text field and a binary
						// field under the same key.
						if (item.Value.Data != null)
						{
							form.AddField(item.Key, item.Value.Data);
						}
						if (item.Value.Bytes != null)
						{
							form.AddBinaryData(item.Key, item.Value.Bytes);
						}
					}
					using (WWW www = new WWW(url, form))
					{
						yield return StartCoroutine(this.HttpImpl<T>(www, retry, this.timeout, retryCallback, successCallback, cancelCallback, retryResultCallback));
					}
				}
			}
			else
			{
				using (WWW www = new WWW(url))
				{
					yield return StartCoroutine(this.HttpImpl<T>(www, retry, this.timeout, retryCallback, successCallback, cancelCallback, retryResultCallback));
				}
			}
		}

		// A cancel was already reported by cancelCallback, so it is not reported again here.
		if (eResult.Cancel != result)
		{
			resultCallback(result, ret);
		}
	}

	private IEnumerator HttpImpl<T>(WWW www, int nowRetryCount, float timeout, Action userRetryCallback, Action<WWW> successCallback, Action cancelCallback, Action<eResult, int> retryResultCallback)
	{
		string err = null;
		yield return StartCoroutine(this.downloadCheckTimeOut(www, timeout, (string x) => {
			err = x;
		}));

		// Checked before the error test, so a cancelled and disposed request is reported as Cancel
		// and not retried.
		if (this.isCancel)
		{
			cancelCallback();
			yield break;
		}

		if (string.IsNullOrEmpty(www.error) && string.IsNullOrEmpty(err))
		{
			successCallback(www);
			yield break;
		}
		else
		{
			this.LastHttpErrorCode = (string.IsNullOrEmpty(www.error)) ? string.Empty : www.error;
			nowRetryCount++;
			if (nowRetryCount >= maxRetry)
			{
				retryResultCallback(eResult.Timeout, nowRetryCount);
				yield break;
			}
		}

		if (null != userRetryCallback)
		{
			userRetryCallback();
		}
		// Invalid keeps Http's loop running for another attempt with the raised count.
		retryResultCallback(eResult.Invalid, nowRetryCount);
		yield return new WaitForSeconds(this.retryWait);
	}

	private IEnumerator downloadCheckTimeOut(WWW www, float timeout, Action<string> timeoutCallback)
	{
		// Real time ignores Time.timeScale. The clock restarts whenever progress advances, so only
		// a stall lasting timeout seconds ends the wait, not a slow download.
		float requestTime = Time.realtimeSinceStartup;
		float lastProgress = www.progress;
		while (www.isDone == false)
		{
			if (this.isCancel)
			{
				www.Dispose();
				break;
			}
			if (lastProgress < www.progress)
			{
				lastProgress = www.progress;
				requestTime = Time.realtimeSinceStartup;
			}
			else if (Time.realtimeSinceStartup - requestTime > timeout)
			{
				timeoutCallback.Invoke("Timeout " + www.url);
				break;
			}

			yield return null;
		}
	}
}
