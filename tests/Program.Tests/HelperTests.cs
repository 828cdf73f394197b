/*
 * Covers the helper classes: scene survival through Immortal, HttpUtil requests against the test
 * server, SqliteHelper decryption and text files, CryptUtility, DataCache eviction order and
 * Cylinder hit checks. HttpUtil keeps its timeout and retry count private, so NewHttpUtil writes
 * them by reflection into a fresh world for each scenario. The network tests start a request and
 * then step frames until its callback has fired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using SAO.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HelperTests : WorldTest
{
	static HttpUtil NewHttpUtil(float timeout, int maxRetry)
	{
		TestWorld.New();
		var http = new GameObject("Http").AddComponent<HttpUtil>();
		// GetField returns null if the field is renamed, and SetValue would then throw, so these
		// strings must match HttpUtil's field names.
		typeof(HttpUtil).GetField("timeout", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(http, timeout);
		typeof(HttpUtil).GetField("maxRetry", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(http, maxRetry);
		return http;
	}

	[Fact]
	public void ImmortalObjectSurvivesASceneLoadWhileOthersAreDestroyed()
	{
		TestWorld.New();
		var kept = new GameObject("kept");
		kept.AddComponent<Immortal>();
		var child = new GameObject("child");
		child.transform.SetParent(kept.transform);
		var other = new GameObject("other");
		// One frame after LoadScene is expected to complete the switch: the Immortal root and its
		// child survive, and the other object is destroyed.
		SceneManager.LoadScene("Title");
		Host.Frame();
		Assert.Equal("Title", SceneManager.GetActiveScene().name);
		// Unity objects convert to false once they are destroyed, which is what these asserts rely
		// on.
		Assert.True(kept && child);
		Assert.False(other);
	}

	[Fact]
	public void HttpUtilGetsAServedFileAsTextAndAsBytes()
	{
		var http = NewHttpUtil(5f, 3);
		var results = new List<object>();
		http.HttpGetString(TestWorld.Url + "cdn/release/hd/GameSettings.xml", (r, text) => results.Add(r + ":" + text.Contains("<StoreURL>")), null);
		TestWorld.Run(() => results.Count == 1);
		http.HttpGetBytes(TestWorld.Url + "cdn/release/hd/GameSettings.xml", (r, bytes) => results.Add(r + ":" + bytes.Length), null);
		TestWorld.Run(() => results.Count == 2);
		var size = File.ReadAllBytes(Path.Combine(TestWorld.Served, "cdn/release/hd/GameSettings.xml")).Length;
		// The text callback reports whether the XML contains a StoreURL tag. The bytes callback
		// reports a length, which must equal the file's size on disk.
		Assert.Equal(new object[] { "Succeed:True", "Succeed:" + size }, results);
	}

	[Fact]
	public void HttpUtilPostsFormFieldsWithBinaryDataAndRawBodies()
	{
		var http = NewHttpUtil(5f, 3);
		var form = new HttpUtil.PostParam();
		form.AddString("name", "kirito");
		form.AddBinary("blob", new byte[] { 1, 2, 3 });
		string answer = null;
		http.HttpPostString(TestWorld.Url + "echo", form, (r, text) => answer = r + "\n" + text, null);
		TestWorld.Run(() => answer != null);
		// As the asserts read it, the echo route answers with the method, the content type and the
		// body on separate lines. The binary part carries bytes 1, 2, 3 directly after its
		// headers.
		Assert.StartsWith("Succeed\nPOST\nmultipart/form-data", answer);
		Assert.Contains("name=\"name\"\r\n\r\nkirito", answer);
		Assert.Contains("name=\"blob\"; filename=\"file.dat\"\r\nContent-Type: application/octet-stream\r\n\r\n\u0001\u0002\u0003", answer);

		// With RequestBodyRaw set, the added field is expected to be left out, and the content
		// type stays url-encoded.
		var raw = new HttpUtil.PostParam { RequestBodyRaw = Encoding.UTF8.GetBytes("raw body") };
		raw.AddString("ignored", "x");
		answer = null;
		http.HttpPostString(TestWorld.Url + "echo", raw, (r, text) => answer = r + "\n" + text, null);
		TestWorld.Run(() => answer != null);
		Assert.Equal("Succeed\nPOST\napplication/x-www-form-urlencoded\nraw body", answer);
	}

	[Fact]
	public void HttpUtilResultPerOutcome()
	{
		// An empty answer fails at once without a retry.
		var http = NewHttpUtil(5f, 3);
		var results = new List<HttpUtil.eResult>();
		int retries = 0;
		http.HttpGetString(TestWorld.Url + "empty", (r, t) => results.Add(r), () => retries++);
		TestWorld.Run(() => results.Count == 1);
		Assert.Equal(HttpUtil.eResult.Failed, results[0]);
		Assert.Equal(0, retries);

		// An error is tried maxRetry times with the retry callback between tries, and ends Timeout.
		http = NewHttpUtil(5f, 2);
		results.Clear();
		// Under Unity's meaning, each frame now advances game time by one tenth of a second,
		// whatever the real time is.
		Time.captureFramerate = 10;
		http.HttpGetString(TestWorld.Url + "error", (r, t) => results.Add(r), () => retries++);
		TestWorld.Run(() => results.Count == 1);
		Assert.Equal(HttpUtil.eResult.Timeout, results[0]);
		Assert.Equal(1, retries);
		Assert.Equal("500 Internal Server Error", http.LastHttpErrorCode);

		// A stalled answer times out after the stall time.
		http = NewHttpUtil(0.3f, 1);
		results.Clear();
		float start = Time.realtimeSinceStartup;
		http.HttpGetString(TestWorld.Url + "stall", (r, t) => results.Add(r), null);
		TestWorld.Run(() => results.Count == 1);
		Assert.Equal(HttpUtil.eResult.Timeout, results[0]);
		// Real time must reach at least the 0.3 s timeout, with 5 s as a loose upper bound.
		Assert.InRange(Time.realtimeSinceStartup - start, 0.3f, 5f);

		// A cancel during the request is reported once.
		http = NewHttpUtil(5f, 3);
		results.Clear();
		http.HttpGetString(TestWorld.Url + "stall", (r, t) => results.Add(r), null);
		Host.RunFrames(3);
		http.ReqCancel();
		Host.RunFrames(10);
		// Assert.Single checks that, over the ten frames after the cancel, the callback fired
		// exactly once.
		Assert.Equal(HttpUtil.eResult.Cancel, Assert.Single(results));
	}

	[Fact]
	public void SqliteHelperDecryptsRijndael256AndKeepsTexts()
	{
		TestWorld.New();
		var helper = new SqliteHelper();
		// The text is 39 UTF-8 bytes, so zero padding fills two 32-byte blocks, 64 bytes in all.
		var plain = Encoding.UTF8.GetBytes("master data bytes, not a multiple of 32");
		byte[] encrypted;
		// Rijndael with 256-bit blocks, a 32-byte key and IV, CBC and zero padding. The round trip
		// only holds if the key and IV equal the helper's.
		using (var rijndael = new RijndaelManaged { BlockSize = 256, KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.Zeros })
		using (var encryptor = rijndael.CreateEncryptor(Encoding.UTF8.GetBytes("AES_KEY_PLACEHOLDER_000000000000"), Encoding.UTF8.GetBytes("AES_INIT_VECTOR_PLACEHOLDER_0000")))
		{
			encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
		}
		// Decrypt keeps the padding: it returns 64 bytes, the 39 plain bytes followed by 25 zeros.
		var decrypted = helper.Decrypt(encrypted);
		Assert.Equal(64, decrypted.Length);
		Assert.Equal(plain, decrypted.Take(plain.Length));
		Assert.All(decrypted.Skip(plain.Length), b => Assert.Equal(0, b));

		// A missing persistent file reads as an empty string, and the round trip includes Japanese
		// text to cover multi-byte UTF-8.
		Assert.Equal("", helper.ReadTextFromPersistent("missing"));
		helper.WirteTextToPersistent("note", "line 1\nライン 2");
		Assert.Equal("line 1\nライン 2", helper.ReadTextFromPersistent("note"));

		string served = null, failed = null;
		var host = new GameObject("host").AddComponent<Immortal>();
		// ReadTextFromServer runs as a coroutine on the HttpUtil of an Immortal host. A failed
		// fetch hands over an empty string.
		host.gameObject.AddComponent<HttpUtil>().StartCoroutine(helper.ReadTextFromServer(TestWorld.Url + "cdn/release/hd/AssetBundleList.txt", x => served = x));
		host.GetComponent<HttpUtil>().StartCoroutine(helper.ReadTextFromServer(TestWorld.Url + "missing.txt", x => failed = x));
		TestWorld.Run(() => served != null && failed != null);
		Assert.StartsWith("data/db\n", served);
		Assert.Equal("", failed);
	}

	[Fact]
	public void CryptUtilityRoundTripsOnlyItsOwnKey()
	{
		// Covers 1 byte, exactly 16 bytes, several blocks and non-ASCII text, the block and
		// padding edges.
		foreach (var text in new[] { "a", "sixteen chars!!!", "a longer text that spans several blocks", "ソードアート" })
		{
			var crypt = CryptUtility.Encyript(text);
			Assert.NotEqual(text, crypt);
			Assert.Equal(text, CryptUtility.Decrypt(crypt));
		}
		// Text encrypted in AES-128 ECB under a different 16-byte key must not decrypt back to its
		// plain text.
		using (var aes = new RijndaelManaged { BlockSize = 128, KeySize = 128, Mode = CipherMode.ECB, Padding = PaddingMode.Zeros, Key = Encoding.UTF8.GetBytes("ANOTHER_KEY_16B!") })
		using (var encryptor = aes.CreateEncryptor())
		{
			var bytes = Encoding.UTF8.GetBytes("secret text");
			var other = Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
			Assert.NotEqual("secret text", CryptUtility.Decrypt(other));
		}
	}

	class Entry
	{
		public string Key;
	}

	class EntryCache : DataCache<string, Entry>
	{
		public int Created;

		/// <summary>
		/// Capacity 2, so a third distinct key evicts one entry.
		/// </summary>
		public EntryCache() : base(2)
		{
		}

		protected override bool Contains(string key, Entry data) { return data.Key == key; }

		/// <summary>
		/// Created counts how often the cache had to build an entry, which is how the test tells
		/// hits from misses.
		/// </summary>
		protected override Entry Create(string key) { Created++; return new Entry { Key = key }; }
	}

	[Fact]
	public void DataCacheDropsTheLeastRecentlyUsed()
	{
		var cache = new EntryCache();
		var a = cache.Use("A");
		cache.Use("B");
		Assert.Same(a, cache.Use("A"));
		// A was used after B, so adding C evicts B. A stays a hit at Created 3, and B is then
		// rebuilt as the fourth entry.
		cache.Use("C");
		Assert.Equal(3, cache.Created);
		Assert.Same(a, cache.Use("A"));
		cache.Use("B");
		Assert.Equal(4, cache.Created);
		// Clear drops every entry, so B is created a fifth time.
		cache.Clear();
		cache.Use("B");
		Assert.Equal(5, cache.Created);
	}

	[Fact]
	public void CylinderHitsByHeightAndXzDistanceButNotWhenTouching()
	{
		var cylinder = new Cylinder(new Vector3(0, 0, 0), 1f, 2f);
		// Center at the origin, radius 1, height 2. A sphere at y 2.5 hits and one at y 3.5
		// misses, which marks where the height check cuts off.
		Assert.True(cylinder.IsHitSphere(new Vector3(1.5f, 2.5f, 0), 1f));
		Assert.False(cylinder.IsHitSphere(new Vector3(0, 3.5f, 0), 1f));
		// The XZ distance 2 equals the radius sum 1 + 1, and touching counts as a miss, as with
		// the cylinder at z 2 below.
		Assert.False(cylinder.IsHitSphere(new Vector3(2f, 0, 0), 1f));
		// The XZ distance 1.5 is under 2, and a cylinder centered 3.5 below is still expected to
		// hit.
		Assert.True(cylinder.IsHitCylinder(new Vector3(0, -3.5f, 1.5f), 1f, 2f));
		Assert.False(cylinder.IsHitCylinder(new Vector3(0, 0, 2f), 1f, 2f));
		// After the move to x 10, a sphere at x 1.5 is 8.5 away and misses, while x 11.5 is 1.5
		// away and hits.
		cylinder.SetCenter(new Vector3(10, 0, 0));
		Assert.False(cylinder.IsHitSphere(new Vector3(1.5f, 0, 0), 1f));
		Assert.True(cylinder.IsHitSphere(new Vector3(11.5f, 0, 0), 1f));
	}
}
