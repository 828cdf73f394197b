/*
 * Holds the enumerations for a player's data: battle and appearance slot indexes that each end in
 * a Max count, party recruit state, communication group rank and bit flags, parameter owner,
 * online state, and the long list of power-up kinds. None of them carry methods. Most number their
 * members from zero with no explicit values, so inserting a member shifts the value of every
 * member after it.
 */
using System;

namespace SAO.Data
{
	/// <summary>
	/// 募集状態を表す値.
	/// </summary>
	public enum EPartyProgress {
		/// <summary>ソロ状態.</summary>
		Solo,
		/// <summary>募集中.</summary>
		Recruit,
		/// <summary>パーティー済み.</summary>
		InParty
	};
	/// <summary>
	/// Attack is 0 and each next member adds one, so Max is 5, the number of stats listed before
	/// it.
	/// </summary>
	public enum eBattleStatus
	{
		Attack     = 0 ,	// 攻撃力
		Defence ,			// 防御力
		Critical ,			// クリティカル回避
		Evasion ,			// 回避
		Dexterrity ,		// 命中
		Max ,			// 最大値
	};

	/// <summary>
	/// FaceID is 0 and the rest follow one by one, so Max is 23, the number of figure slots above
	/// it.
	/// </summary>
	public enum eFigureType
	{
		FaceID     = 0 ,	// 顔のタイプ
		HairID ,			// 髪のタイプ
		HairColor ,			// 髪の色
		SkinColor ,			// 肌の色
		RightEyeColor ,		// 右目の色
		LeftEyeColor ,		// 左目の色
		EyebrowColor ,		// 眉の色
		/// <summary>
		/// FaceParts1 to 3 take 7 to 9 and PartsColor1 to 3 take 10 to 12, so make-up part n pairs
		/// with the color at its index plus 3.
		/// </summary>
		FaceParts1 ,		// メイク1
		FaceParts2 ,		// メイク2
		FaceParts3 ,		// メイク3
		PartsColor1 ,		// メイク1色
		PartsColor2 ,		// メイク2色
		PartsColor3 ,		// メイク3色
		BodyType ,			// 体型
		EquipColor ,		// 装備カラー
		MainWeapon ,		// 右手武器
		SubWeapon ,			// 左手武器
		Tops ,				// 上半身
		Bottoms ,			// 下半身
		Accessory1 ,		// アクセサリー1
		Accessory2 ,		// アクセサリー2
		Accessory3 ,		// アクセサリー3
		Accessory4 ,		// アクセサリー4
		Max ,				// 最大値
	};

	/// <summary>
	/// コミュニケーショングループ権限.
	/// </summary>
	public enum eGroupAuthority {
		/// <summary>無し.</summary>
		None,
		/// <summary>一般.</summary>
		General,
		/// <summary>アドバンス.</summary>
		Advance,
		/// <summary>サブマスター.</summary>
		SubMaster,
		/// <summary>マスター.</summary>
		Master
	}

	/// <summary>
	/// コミュニケーショングループ種別.
	/// </summary>
	[System.Flags]
	public enum eGroupType
	{
		/// <summary>
		/// Each member is its own bit, so Friend | Guild is 5, and Non, zero, means no bit is set.
		/// </summary>
		Non = 0,		/// 非表示.
		Friend = 1,		/// フレンド.
		Party = 2,		/// パーティメンバー.
		Guild = 4,		/// ギルドメンバー.
		Group = 8		/// グループメンバー.
	}	
	/// <summary>
	/// None is 0, and Player, Partner and Fixed follow as 1, 2 and 3.
	/// </summary>
	public enum ePlayerParameterType
	{
		None = 0,
		Player,
		Partner,
		Fixed,
	};
	/// <summary>
	/// Values are written out, so OffLine stays the zero default even if members are reordered.
	/// </summary>
	public enum eOnlineState {
		/// <summary>オフライン.</summary>
		OffLine = 0,
		/// <summary>オンライン.</summary>
		OnLine = 1,
		/// <summary>他の鯖にいる.</summary>
		OtherServer = 2
	}
	/// <summary>
	/// bDummy holds 0, so every real power-up kind is nonzero. No member has an explicit value, so
	/// each one's number is its position after bDummy.
	/// </summary>
	public enum PowerUpList {
		bDummy = 0,
		bMaxHP,
		bMaxSP,
		bMaxHPRate,
		bMaxSPRate,
		bAtk,
		bAtkRate,
		bDefIgnoreRate,
		bDmgRate,
		bDef,
		bDefRate,
		bSubDmg,
		bSubDmgRate,
		bCritical,
		bCriticalRate,
		bCriticalDamageRate,
		bHateRate,
		bRange,
		bAspd,		// 攻撃 加速度(倍率)
		bSPCostRate,
		bHPrecov,
		bSPrecov,
		bHPrecovRate,
		bSPrecovRate,
		bMagicAtkDef,
		bCastRate,
		bAutoSkillRate,
		/// <summary>
		/// bAddEle_Normal is 27. This block and the three element blocks after it all run Normal,
		/// Fire, Water, Wind, Earth, Light, Dark, so bAddEle_Fire is 28 and bSubEle_Normal is 41.
		/// </summary>
		bAddEle_Normal,
		bAddEle_Fire,
		bAddEle_Water,
		bAddEle_Wind,
		bAddEle_Earth,
		bAddEle_Light,
		bAddEle_Dark,
		bAddEle_NormalRate,
		bAddEle_FireRate,
		bAddEle_WaterRate,
		bAddEle_WindRate,
		bAddEle_EarthRate,
		bAddEle_LightRate,
		bAddEle_DarkRate,
		bSubEle_Normal,
		bSubEle_Fire,
		bSubEle_Water,
		bSubEle_Wind,
		bSubEle_Earth,
		bSubEle_Light,
		bSubEle_Dark,
		bSubEle_NormalRate,
		bSubEle_FireRate,
		bSubEle_WaterRate,
		bSubEle_WindRate,
		bSubEle_EarthRate,
		bSubEle_LightRate,
		bSubEle_DarkRate,
		bExpRate,
		bDrop,
		bDropRate,
		bHit,
		bHitRate,
		/// <summary>
		/// bAddShape_Slash is 60. All four shape blocks keep the order Slash, Stab, Strike.
		/// </summary>
		bAddShape_Slash,
		bAddShape_Stab,
		bAddShape_Strike,
		bAddShape_SlashRate,
		bAddShape_StabRate,
		bAddShape_StrikeRate,
		bSubShape_Slash,
		bSubShape_Stab,
		bSubShape_Strike,
		bSubShape_SlashRate,
		bSubShape_StabRate,
		bSubShape_StrikeRate,
		bWeapon_AtkRate,
		bWeapon_DefRate,
		bWeaponSkill_AtkRate,
		bWeakShape_Damage,
		bWeakShape_DamageRate,
		bWeakEle_Damage,
		bWeakEle_DamageRate,
		bDefCut,
		bDefCutRate,
		bAddDamage,
		bAddDamageRate,
		bHpHealOnTime,
		bSpHealOnTime,
		/// <summary>
		/// Poison through Haemorrhagia each take five entries: Rate, Sub_ Rate, Damage, DamageRate
		/// and Time. Paralysis through MentalFatigue take three: Rate, Sub_ Rate and Time.
		/// </summary>
		bPoisonRate,
		bSub_PoisonRate,
		bPoisonDamage,
		bPoisonDamageRate,
		bPoisonTime,
		bBurnRate,
		bSub_BurnRate,
		bBurnDamage,
		bBurnDamageRate,
		bBurnTime,
		bHypothermiaRate,
		bSub_HypothermiaRate,
		bHypothermiaDamage,
		bHypothermiaDamageRate,
		bHypothermiaTime,
		bHaemorrhagiaRate,
		bSub_HaemorrhagiaRate,
		bHaemorrhagiaDamage,
		bHaemorrhagiaDamageRate,
		bHaemorrhagiaTime,
		bParalysisRate,
		bSub_ParalysisRate,
		bParalysisTime,
		bSyncopeRate,
		bSub_SyncopeRate,
		bSyncopeTime,
		bSleepRate,
		bSub_SleepRate,
		bSleepTime,
		bBindRate,
		bSub_BindRate,
		bBindTime,
		bCurseRate,
		bSub_CurseRate,
		bCurseTime,
		bGravityRate,
		bSub_GravityRate,
		bGravityTime,
		bSealRate,
		bSub_SealRate,
		bSealTime,
		bConfusionRate,
		bSub_ConfusionRate,
		bConfusionTime,
		bSlowRunnerRate,
		bSub_SlowRunnerRate,
		bSlowRunnerTime,
		bDazzleRate,
		bSub_DazzleRate,
		bDazzleTime,
		bDebilityRate,
		bSub_DebilityRate,
		bDebilityTime,
		bMentalFatigueRate,
		bSub_MentalFatigueRate,
		bMentalFatigueTime,
		bNotMoving,
		bSeal_Item_Paralysis,
		bSeal_Item_All,
		bSeal_NormalAttack,
		/// <summary>
		/// bSeal_Skill1 is 145 and bSeal_Skill16 is 160, so skill slot n maps to 144 + n.
		/// </summary>
		bSeal_Skill1,
		bSeal_Skill2,
		bSeal_Skill3,
		bSeal_Skill4,
		bSeal_Skill5,
		bSeal_Skill6,
		bSeal_Skill7,
		bSeal_Skill8,
		bSeal_Skill9,
		bSeal_Skill10,
		bSeal_Skill11,
		bSeal_Skill12,
		bSeal_Skill13,
		bSeal_Skill14,
		bSeal_Skill15,
		bSeal_Skill16,
		bSeal_Guard,
		bSeal_Switch,
		bSkillSPrecov,
		bSkillSPrecovRate,
		bItemHPrecov,
		bItemHPrecovRate,
		bItemSPrecov,
		bItemSPrecovRate,
		bMotionSpeedRate,
		bMoveSpeedRate,
		bSkillCoolTime,
		bSkillCoolTimeRate,
		bWeakShapeFlag,
		bWeakElementFlag,
		bSkill_Flag,
		bShapeFlag,
		bElementFlag,
		bSeal_Skill,
		sAtk,
		sAtkRate,
		bRemoveDebuff,			// デバフ全解除
		bRemoveDebuffType,		// デバフ解除属性
		bAtkMin,
		bAtkMax,
		bCriticalGuard,			// フロー攻撃半減
		bDamageCut,				// フォーマルフォーム
		bDamageCutProbability,
		bSwordDamage,			// ブレイクオナー
		bSwordDamageRate,
		bRapierDamage,			// 縮地
		bRapierDamageRate,
		bClubDamage,			// インフィニットリベンジャー
		bClubDamageRate,
		bAxeDamage,				// 力増し
		bAxeDamageRate,
		bSpearDamage,			// エリスの宣告
		bSpearDamageRate,
		bFlinchResist,			// アンストッパブル
		bSwitchDamageRate,		// ダブルアタック
		bSwitchSkillAddRate,
		bAtkBuffDamageRate,
		bDefBuffDamageRate,
		bDebuffHealRate,
		bDebuffHeal,
		bCriticalHeal,
		bInvincibleTime,		// 無敵時間
		bCurrentHp,
		bHpPercentage,
		/// <summary>
		/// bCorrectionDamage is the last member and holds 209.
		/// </summary>
		bCorrectionDamage,
	};

}// SAO.Data
