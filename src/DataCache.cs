using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// データキャッシュ
/// </summary>
public class DataCache<Key, Data> where Data : new()
{
	/// <summary>
	/// Ordered oldest first; the last entry is the most recently used.
	/// </summary>
	private List<Data> m_CacheQueue;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="maxCacheNum">最大キャッシュ数</param>
	public DataCache(int maxCacheNum)
	{
		m_CacheQueue = new List<Data>();
		MaxCacheNum = maxCacheNum;
	}

	/// <summary>
	/// 最大キャッシュ数
	/// </summary>
	public int MaxCacheNum { get; private set; }

	/// <summary>
	/// キャシュクリア
	/// </summary>
	public void Clear()
	{
		m_CacheQueue.Clear();
	}

	/// <summary>
	/// データを保持しているか(仮想関数)
	/// </summary>
	protected virtual bool Contains(Key key, Data data)
	{
		return false;
	}

	/// <summary>
	/// データを生成(仮想関数)
	/// </summary>
	protected virtual Data Create(Key key)
	{
		return default(Data);
	}

	/// <summary>
	/// データを使用
	/// </summary>
	public Data Use(Key key)
	{
		// Subclasses override Contains and Create. With the defaults nothing ever matches and
		// Create returns default.
		Data data = m_CacheQueue.Find((Data x) =>
		{
			return Contains(key, x);
		});
		if (data == null)
		{
			data = Create(key);
		}
		else
		{
			m_CacheQueue.Remove(data);
		}
		// A hit is moved to the end, so eviction drops the least recently used entry. With
		// MaxCacheNum 2, using A, B, A, C evicts B.
		m_CacheQueue.Add(data);
		//	一番古いデータを破棄
		if (MaxCacheNum < m_CacheQueue.Count)
		{
			m_CacheQueue.RemoveAt(0);
		}

		return data;
	}
}
