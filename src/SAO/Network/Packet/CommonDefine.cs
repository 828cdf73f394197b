/*
 * Achievement category codes and their sub-kinds. Every value is explicit, so codes keep their
 * numbers whatever the member order.
 */
namespace SAO.Network.Packet
{
	/// <summary>
	/// Categories step by ten, from Defeat at 10 up to Dead at 110.
	/// </summary>
	public enum AchievementCategory
	{/// <summary>快挙時：討伐</summary>
		Defeat           = 10, 
	 /// <summary>快挙時：アイテム入手</summary> 
	 Item             = 20,
	 /// <summary>快挙時：クエスト</summary>
	 Quest            = 30, 
	 /// <summary>快挙時：ダンジョン踏破</summary>
	 Dungeon          = 40, 
	 /// <summary>快挙時：生産</summary>
	 Production      = 50, 
	 /// <summary>快挙時：加工強化(装備品）</summary>
	 EnhancementItem  = 60, 
	 /// <summary>快挙時：加工強化(カード)</summary>
	 EnhancementCard  = 70, 
	 /// <summary>快挙時：所持カード数</summary>
	 Card             = 80, 
	 /// <summary>快挙時：所持レベル</summary>
	 Level            = 90, 
	 /// <summary>快挙時：所持コル</summary>
	 Col              = 100, 
	 /// <summary>快挙時：キャラ死亡</summary>
	 Dead             = 110,
	};

	/// <summary>
	/// All is 1 and the values skip 2, jumping to FieldBoss at 3. No member is zero, so the default
	/// value matches no name.
	/// </summary>
	public enum AchievementCategoryDefeatMonster{
		 /// <summary>全ての討伐</summary>
		All = 1,  
		/// <summary>フィールドボス討伐</summary>
		FieldBoss = 3, 
		/// <summary>ダンジョンフィールドボス討伐</summary>
		DungeonBoss = 4, 
		/// <summary>フィールドフロアボス討伐</summary>
		FloorBoss = 5, 
		/// <summary>中ボス討伐</summary>
		Boss = 6
	}

	/// <summary>
	/// All is 1 and AreaId is 2. Zero, the default, names no member here either.
	/// </summary>
	public enum AchievementCategoryDungeon{
		/// <summary>すべて</summary>
		All= 1, 	
		/// <summary>特定のエリア</summary>
		AreaId = 2 
	}

}
