using System;

namespace SAO.Network.Packet
{
    // アチーブメントカテゴリ(クエストカテゴリ用)
    public enum AchievementCategoryQuest
    {
        // 全てのクエストを対象とする
        All = 1 << 0,

        // packetにあるクエストIDのクエストを対象とする
        QuestId = 1 << 1,

        // サブクエストのすべてを対象とする
        SubQuest = 1 << 2,
    }

    // アチーブメントカテゴリタイプ
    public enum AchievementCategoryType
    {
        /// <summary>
        /// The only category type is 1, so 0 is not a valid category here.
        /// </summary>
        All = 1,
    }

    // アチーブメント報酬受け取りの結果
    public enum AchievementResult
    {
        /// <summary>
        /// 0 is success and 99 is a catch-all, apart from the sequential codes 1..4. A receiver
        /// that checks only result != SUCCESS will treat all of them as failure.
        /// </summary>
        SUCCESS = 0,               // 成功
        FAILURE_RECEIVED = 1,      // 失敗：報酬受け取りフラグがあがっている（正常ルートではありえない）
        FAILURE_NONCOMP = 2,       // 失敗：達成条件未達成
        FAILURE_UNCLAIMED = 3,     // 失敗：未請求分の報酬が残っている
        FAILURE_NO_DATA = 4,       // 失敗：報酬データがない（保険）
        FAILURE = 99,              // 失敗：その他の原因
    }

    // 発動スキル更新の結果
    public enum ActivateResult
    {
        /// <summary>
        /// Same layout as AchievementResult: 0 succeeds, 1 and 2 are specific failures, and 99 is
        /// any other failure.
        /// </summary>
        SUCCESS = 0,               // 成功
        FAILURE_REGISTERED = 1,    // 失敗：登録済み
        FAILURE_NO_DATA = 2,       // 失敗：該当データがない
        FAILURE = 99,              // 失敗：その他の原因
    }
    public enum AvatarSlotType
    {
        ARHand = 0, // 着せ替え右手
        ALHand,     // 着せ替え左手
        ABody,      // 着せ替え体
        ALegs,      // 着せ替え脚
        Acce1,      // 着せ替えアクセサリ肩、背中
        Acce2,      // 着せ替えアクセサリ頭
        Acce3,      // 着せ替えアクセサリ首
        Acce4,      // 着せ替えアクセサリ腰

        /// <summary>
        /// Max comes out as 8, the count of avatar slots: four dress-up parts plus four
        /// accessories. Valid indices are 0..7.
        /// </summary>
        Max,        // 着せ替えスロットの最大値
    }


    public enum BanFlag
    {
        /// <summary>
        /// Ban kinds combine as bits. Login | Say = 3 means both bans are in force.
        /// </summary>
        Login = 1 << 0, // ログインBAN

        Say = 1 << 1, // 発言BAN
    };


    public enum BodyType
    {
        BodyType1 = 0, // 体格１
        BodyType2,     // 体格２
        BodyType3,     // 体格３
        BodyType4,     // 体格４
        BodyType5,     // 体格５
        /// <summary>
        /// BodyTypeMax is 5, so valid body types are 0..4.
        /// </summary>
        BodyTypeMax,   // 体格最大
    };


    // バフ上昇係数タイプ
    public enum BuffIncrementType
    {
        /// <summary>
        /// Each value selects the stat that scales the buff. 0 means no coefficient is applied.
        /// </summary>
        NONE = 0,                    // 係数不使用
        INVERSE_PROPORTIONAL_HP = 1, // HP差分比例(体力減る毎にIncrement分HP比例バフ効果が上昇)
        PROPORTIONAL_HP = 2,         // HP比例
        PROPORTIONAL_DEF = 3,        // DEF比例
        PROPORTIONAL_ATK = 4,        // ATK比例
    }


    // バフ条件判定の演算子タイプ
    public enum BuffOperator
    {
        /// <summary>
        /// These are single bits meant to be combined, for example equal | greater = 0x03 and equal
        /// | less = 0x05. Test each bit with &amp; rather than ==.
        /// </summary>
        equal = 0x01,      // 以上
        greater = 0x02,    // より上
        less = 0x04,       // 以下
    }


    // パブリックバフ保存フラグタイプ
    public enum BuffSaveFlag
    {
        /// <summary>
        /// Save conditions combine as bits. Logout | Dead = 3 keeps the buff across both.
        /// </summary>
        Logout = 1 << 0,
        Dead = 1 << 1,
    };


    // パブリックバフタイプ
    public enum BuffType
    {
        Buff = 1 << 0,
        Debuff = 1 << 1,
        /// <summary>
        /// Abnormality is 3, the same value as Buff | Debuff, so it is not a separate bit. A test
        /// like (type &amp; BuffType.Abnormality) != 0 matches a buff, a debuff or both. A test
        /// like type == Abnormality matches only the combination.
        /// </summary>
        Abnormality = 3,
        /// <summary>
        /// Noncancel takes the next free bit, 4, so it can be ORed onto Buff, Debuff or
        /// Abnormality. For example, Debuff | Noncancel = 6. It must stay clear of bits 1 and 2.
        /// </summary>
        Noncancel = 1 << 2,
    };


    // カードタイプ
    public enum CardType
    {
        /// <summary>
        /// None is 0, so a zeroed card record has no type. Only 1 and 2 are real card kinds.
        /// </summary>
        None = 0,
        Active = 1,  // アクティブ
        Passive = 2, // パッシブ
    }


    // チャットタイプ
    public enum ChatType
    {
        /// <summary>
        /// Values come implicitly from 0: Say 0 through Tell 5. Reordering or inserting members
        /// changes the numbers sent for chat channels.
        /// </summary>
        Say = 0,       //!< 近く（周囲～）
        GameMaster,    //!< GM(管理者)
        Party,         //!< パーティ
        Guild,         //!< ギルド
        Group,         //!< グループ
        Tell,          //!< 耳打ち
    }

    // 確認コスト
    public enum ConstCost
    {
        /// <summary>
        /// Changing appearance costs a fixed 1000.
        /// </summary>
        ChangeAppearance = 1000, // 見た目変更
    }


    // 上限値
    public enum ConstMax
    {
        /// <summary>
        /// Money at 99999999 fits easily in a 32-bit int, whose maximum is 2147483647. Even the sum
        /// of two full purses, 199999998, still fits.
        /// </summary>
        PlayerLevel  = 30,       // プレイヤレベル
        Money        = 99999999, // 所持金
        /// <summary>
        /// This limit applies to stackable items bought from a shop. Buying more than 9999 in one
        /// stack is outside it.
        /// </summary>
        BuyStackItem = 9999,     // ショップによって購入可能なスタック可能アイテムの上限
        Blacklist    = 100,      // ブラックリスト
    };


    // 開発レベル
    public enum DevelopLevel
    {
        /// <summary>
        /// Each privilege is its own bit and they combine. For example, DeveloperBit |
        /// AdminCommandUseableBit = 5.
        /// </summary>
        DeveloperBit              = 1 << 0,
        ExcludePlayerSearchBit    = 1 << 1,
        AdminCommandUseableBit    = 1 << 2,
    };


    // 属性タイプ
    public enum Element
    {
        None = 0,     // 無
        Fire,         // 火
        Water,        // 水
        Wind,         // 風
        Earth,        // 地
        Light,        // 光
        Dark,         // 闇
        /// <summary>
        /// Max is 7, which counts None plus the six elements. It is meant for input ranges, not as
        /// an element itself.
        /// </summary>
        Max,          // MAX（Input用）
    };


    public enum EmotionFlag 
    {
        /// <summary>
        /// Continuous is bit 28, which is 268435456. It sits far above small emotion ids, so it can
        /// be ORed onto one and masked off again with &amp; ~Continuous.
        /// </summary>
        Continuous = 1 << 28,
    };


    public enum EquipCardSlotType
    {
        Active1 = 0,    // アクティブカードスロット1（先頭）
        Active2,        // アクティブカードスロット2
        Active3,        // アクティブカードスロット3
        Active4,        // アクティブカードスロット4
        /// <summary>
        /// Passive1 is pinned to 4, right after the four active slots. Active slots are therefore
        /// 0..3 and passive slots 4..7, and slot - Passive1 gives the 0-based position within the
        /// passive group. For example, Passive3 - Passive1 = 2.
        /// </summary>
        Passive1 = 4,   // パッシブカードスロット1（先頭）
        Passive2,       // パッシブカードスロット2
        Passive3,       // パッシブカードスロット3
        Passive4,       // パッシブカードスロット4
        /// <summary>
        /// Max works out to 8, the total number of card slots. It can serve as an array length, and
        /// a valid slot index is 0..Max-1.
        /// </summary>
        Max,             // カードスロット最大
    }

    // 装備チェンジの結果コード
    public enum EquipChangeResultCode
    {
        /// <summary>
        /// Codes are numbered implicitly from 0, so Error ends up as 19. Inserting a member in the
        /// middle shifts every later code and breaks agreement with the other side. Add new codes
        /// just before Error, or give them explicit values.
        /// </summary>
        Success = 0,                         // 成功
        ItemInvalidEquipPage,                // アイテム：無効な装備ページ
        ItemNotExistsMainIWeapon,            // アイテム：メイン武器が無い
        ItemNotExists,                       // アイテム：アイテムが無い
        ItemNotExistsMaster,                 // アイテム：アイテムのマスタが無い
        ItemInvalidGender,                   // アイテム：性別が適正じゃない
        ItemInvalidLevel,                    // アイテム：レベルが適正じゃない
        ItemInvalidSlotPosition,             // アイテム：無効なスロット位置
        ItemDuplicateSlotPosition,           // アイテム：重複したスロット位置
        ItemAlreadyEquiped,                  // アイテム：すでにそのページで装備中
        ItemAlreadyEquipedOther,             // アイテム：すでにほかのページで装備中
        CardNotExists,                       // カード：カードが無い
        CardNotExistsMaster,                 // カード：カードのマスタが無い
        CardInvalidType,                     // カード：適正じゃないタイプ
        CardInvalidSlotPositionActive,       // カード：適正じゃないスロット位置（アクティブ）
        CardInvalidSlotPositionPassive,      // カード：適正じゃないスロット位置（パッシブ）
        CardDuplicateSlotPosition,           // カード：重複したスロット位置
        CardAlreadyEquiped,                  // カード：すでにそのページで装備中
        CardAlreadyEquipedOther,             // カード：すでにほかのページで装備中
        Error,                               // その他エラー
    }

    public enum EquipItemSlotType
    {
        RHand = 0,  // 右手
        LHand,      // 左手
        Body,       // 体
        Legs,       // 脚
        /// <summary>
        /// Max is 4, the count of equipment slots RHand..Legs. Valid indices are 0..3.
        /// </summary>
        Max,        // 最大
    }

    // 身体：目の色
    public enum EyeColor
    {
        EyeColor1 = 0,	// 目の色1
        EyeColor2,		// 目の色2
        EyeColor3,		// 目の色3
        EyeColor4,		// 目の色4
        EyeColor5,		// 目の色5
        EyeColor6,		// 目の色6
        EyeColor7,		// 目の色7
        EyeColor8,		// 目の色8
        EyeColor9,		// 目の色9
        EyeColor10,		// 目の色10
        /// <summary>
        /// EyeColorMax is 10, so valid eye colours are 0..9.
        /// </summary>
        EyeColorMax,	// 最大値
    };

    // 身体：顔
    public enum FaceType
    {
        FaceType1 = 0, // 顔1
        FaceType2,     // 顔2
        FaceType3,     // 顔3
        FaceType4,     // 顔4
        FaceType5,     // 顔5
        FaceType6,     // 顔6
        /// <summary>
        /// FaceTypeMax is 6, so valid faces are 0..5.
        /// </summary>
        FaceTypeMax,   // 顔最大
    };


    // ゲームイベントの種別
    // ここでのゲームイベントは、ゲーム内に存在する各種のイベントをさします
    public enum GameEventType
    {
        /// <summary>
        /// Values are grouped sparsely: 1..11 for talk and quest, 30s for scripts, 50s for objects,
        /// 60s for dungeons, 90s for client-triggered starts and 101..105 for shop-closed events.
        /// Add new events inside their block with explicit values.
        /// </summary>
        None = 0,		                    // 無し

        Talk = 1,	                        // NPCへの会話

        AreaEvent = 2,	                    // エリアイベント
        ZoneEvent = 3,	                    // ゾーンイベント
        NpcShop = 4,                        // NPCショップ
        QuestTalk = 5,                      // クエスト会話

        QuestList = 6,	                    // クエストリスト
        QuestSurvey = 7,                    // クエストアンケート
        QuestActivate = 8,                  // クエスト発動スキル取得
        QuestAreaClear = 9,                 // クエストエリア討伐
        QuestDungeonClear = 10,             // クエストダンジョン討伐
        QuestHint = 11,                     // クエストヒント

        ReScript = 30,	                    // NPCへのリスク
        ReScriptQuestList = 31,	            // NPCへのリスク
        ReScriptAndActivate = 32,           // NPCへのリスクと発動スキル

        ObjActivate = 50,                   // オブジェクトアクティベート
        ObjActivateDisable = 51,	        // オブジェクトアクティベートディザーブル

        EnterDungeon = 60,	                // ダンジョン入場。エリアによるフィルタリングを想定
        EventAreaClear = 61,                // イベントエリアを討伐
        EventDungeonClear = 62,             // イベントダンジョンを討伐

        InvestigationEvent = 70,            // イベント探索を行い発生するイベント

        StartTalk = 90,	                    // スタート地点（クライアントからの呼び出し用）
        QuestStartTalk = 91,	            // クエストスタート会話地点（クライアントからの呼び出し用）

        /// <summary>
        /// The five shop-closed events are consecutive 101..105. That runs parallel to the shop
        /// kinds item, card, equip, medal and product.
        /// </summary>
        NpcShopItemClosed = 101,            // NPCショップのアイテムを閉じた
        NpcShopCardClosed = 102,            // NPCショップのカードを閉じた
        NpcShopEquipClosed = 103,           // NPCショップの装備を閉じた
        NpcShopMedalClosed = 104,           // NPCショップのメダルを閉じた
        NpcShopProductClosed = 105,         // NPCショップの製造を閉じた
    }

    // グループカテゴリ(パーティリストを見るときに区分される系統)
    public enum GroupCategory
    {
        // すべて
        C_All = 0,

        // "参加中"
        C_Any,

        // パーティ
        C_Party,

        // ギルド
        C_Guild,

        // カテゴリー数
        C_Max,
    }

    // グループの戻り値エラーコード
    public enum GroupError
    {
        // SUCCESS
        ERR_SUCCESS = 0,

        // 二重所属エラー
        ERR_JOIN = 1,

        // 未所属エラー
        ERR_NOTJOIN = 2,

        // 権限エラー
        ERR_NOTLEADER = 3,

        // グループが見つからないエラー
        ERR_NOTFOUND = 4,

        // グループの定員オーバー
        ERR_FULL = 5,

        // グループのパスワードが違う
        ERR_WRONGPASS = 6,

        // ブラックリストに登録済み
        ERR_BLACKLIST = 7,

        // SYSTEM
        ERR_SYSTEM = 127,
    };


    // ギルド 権限
    public enum GuildAuthority
    {
        /// <summary>
        /// Authority rises with the number, from 0 (not in a guild) to 4 (master). Comparing values
        /// therefore compares rank; for example, FG_SUBMASTER (3) &gt;= FG_ADVANCE (2).
        /// </summary>
        FG_NOTJOIN     = 0, // ギルド未所属
        FG_GENERAL     = 1, // 一般メンバー
        FG_ADVANCE     = 2, // 上級メンバー
        FG_SUBMASTER   = 3, // ギルド幹部
        FG_MASTER      = 4, // ギルドマスター
    };


    // 身体：髪色
    public enum HairColor
    {
        HairColor1 = 0,		// 髪色1
        HairColor2,			// 髪色2
        HairColor3,			// 髪色3
        HairColor4,			// 髪色4
        HairColor5,			// 髪色5
        HairColor6,			// 髪色6
        HairColor7,			// 髪色7
        HairColor8,			// 髪色8
        HairColor9,			// 髪色9
        HairColor10,		// 髪色10
        /// <summary>
        /// HairColorMax is 10, so valid hair colours are 0..9.
        /// </summary>
        HairColorMax,		// 最大値
    };

    // 身体：髪型
    public enum HairType
    {
        HairType1 = 0, // 髪型1
        HairType2,     // 髪型2
        HairType3,     // 髪型3
        HairType4,     // 髪型4
        HairType5,     // 髪型5
        HairType6,     // 髪型6
        /// <summary>
        /// HairTypeMax is 6, so valid hair styles are 0..5.
        /// </summary>
        HairTypeMax,   // 髪型最大
    };


    // 初期装備武器種
    public enum InitWeaponType
    {
        /// <summary>
        /// These values run 0..4 with no gap, while WeaponType has None at 0 and Shield at 3. For
        /// example, InitWeaponTypeClub is 2 but WeaponType.Club is 4, so a direct cast between the
        /// two enums gives the wrong weapon.
        /// </summary>
        InitWeaponTypeSword = 0,    // 剣
        InitWeaponTypeRapier,       // 細剣
        InitWeaponTypeClub,         // メイス
        InitWeaponTypeAxe,          // 斧
        InitWeaponTypeSpear,        // 槍
        /// <summary>
        /// InitWeaponTypeMax is 5, the number of starting weapon choices. Valid choices are 0..4.
        /// </summary>
        InitWeaponTypeMax,          // 最大
    };


    // アイテムタイプ
    public enum ItemType
    {
        None = 0,               // なし
        Normal = 1,             // 一般
        /// <summary>
        /// The hand, body and leg item types are 2..5, in the same order as EquipItemSlotType 0..3.
        /// So item type - 2 gives the matching equip slot, for example Body 4 - 2 = 2. Renumbering
        /// either enum breaks that offset.
        /// </summary>
        RHand = 2,              // 右手
        LHand = 3,              // 左手
        Body = 4,               // 体
        Legs = 5,               // 脚
        /// <summary>
        /// The dress-up types are 12..15, in the same order as AvatarSlotType ARHand..ALegs 0..3,
        /// so item type - 12 gives the avatar slot. Acce (16) is one type covering the four
        /// accessory slots Acce1..Acce4, so the offset does not extend to them.
        /// </summary>
        ARHand = 12,            // 着せ替え右手
        ALHand = 13,            // 着せ替え左手
        ABody = 14,             // 着せ替え体
        ALegs = 15,             // 着せ替え脚
        Acce = 16,              // アクセサリー
        GachaTicket = 17,       // ガチャチケット
        ChatStamp = 18,         // チャット用スタンプ
        ItemEnhancement = 19,   // アイテム強化
        CardEnhancement = 20,   // カード強化
    }


    // リスト 上限
    public enum ListMax
    {
        /// <summary>
        /// Friend and GuildMember are both 50, so converting 50 back to a ListMax name is
        /// ambiguous. Compare against the members directly.
        /// </summary>
        Friend      = 50, // 最大フレンド数
        PartyMember = 6,  // パーティメンバー数

        GuildMember = 50, // ギルドメンバー数

        ItemUnique = 100, // ユニークアイテム数
        /// <summary>
        /// Two equip pages exist, so a page index runs 0..1 if it is 0-based.
        /// </summary>
        EquipPage = 2,    // 装備詳細ページ数

        Randomup = 3,     // ランダムアップモンスター数
    };



    // モンスターの攻撃範囲特性
    public enum MonsterAttackScope
    {
        /// <summary>
        /// Values are implicit, 0..6, in declaration order. Only append new scopes, so that
        /// existing numbers keep their meaning.
        /// </summary>
        MAS_MonsterPosition = 0,        // モンスター位置を中心に特定形状で攻撃（幅・奥行・高さ（存在しない））
        MAS_PlayerPosition,             // プレイヤ位置を中心に特定形状で攻撃（幅・奥行・高さ）
        MAS_PlayerHoming,               // プレイヤを位置補正付きでホーミングして攻撃
        MAS_MonsterPositionAndBuff,     // モンスター位置を中心に特定形状で攻撃を行い、付与（幅・奥行・高さ（抑止・存在しない））
        MAS_PlayerPositionAndBuff,      // プレイヤ位置を中心に特定形状で攻撃を行い、付与（幅・奥行・高さ）
        MAS_PlayerPostionSimple,        // プレイヤの位置0とした特定形状で攻撃　幅、奥行、高さを使用
        MAS_AddBuff,                    // バフ付与  ※ダメージ処理なし
    }


    // お知らせ フラグ
    public enum NoticeFlag
    {
        /// <summary>
        /// Delivery targets combine as bits. Self | Party | Area = 7 sends to all three.
        /// </summary>
        NF_Self  = 1 << 0, // 自分への送信
        NF_Party = 1 << 1, // 自分のパーティへ送信
        NF_Area  = 1 << 2, // 自分のエリア全域に送信
    }


    // お知らせの種別
    // トップ3桁で大分類、下1桁で小分類
    //@Attntion リテラル値として利用していたので、数値を変えた場合は、それらも修正する
    public enum NoticeType
    {

        /// <summary>
        /// Codes are grouped by tens, so a category can be read as value / 10. For example,
        /// FRIEND_CODE 11 / 10 = 1, the friend group, and PARTY_LIST 29 / 10 = 2, the party group.
        /// A new code must stay inside its group's range.
        /// </summary>
        FRIEND      = 10, // フレンドリストの変更通知（フレンド申請の受付など）
        FRIEND_CODE = 11, // フレンド申請コードの通知

        // パーティ 20～29
        PARTY       = 20, // パーティ状態の変更通知（新規加入送信など）
        /// <summary>
        /// PARTY_LIST takes the top of the 20..29 party range. New party codes belong in 21..28.
        /// </summary>
        PARTY_LIST  = 29, // パーティ状態の全プレイヤへの通知（介抱パーティ状態共有など）

        // ギルド 30
        GUILD       = 30, // ギルド状態の変更通知（新規加入送信など）
       
        // グループ 40,50
        GROUP       = 40, // グループ情報の変更通知（新規加入送信など）

        // アチーブメント 110～119
        ACHIEVEMENT = 110,//アチーブメント通知

        // 受取箱 120～129
        PRESENTBOX  = 120,// 受取箱通知

        // Tips 130～139
        NEWS        = 130,// Tips通知
    };

    // パケットCI
    public enum PacketId_ClientToArea
    {
        //Login Package
        PICA_LoginRequest = 0x0001, //!< ログインリクエスト                                        [CA<-L]
        /// <summary>
        /// Ids are 16-bit: the highest, PICA_Ping, is 0xFFFF. The high byte roughly marks the
        /// package, for example 0x01xx for item and status ids, 0x20xx for party, friend and guild,
        /// and 0x40xx for messages. Keep a new id in its package block and unique across the whole
        /// enum, because a duplicate value makes two ids indistinguishable.
        /// </summary>
        PICA_LogoutRequest = 0x0002, //!< ログアウトリクエスト                                      [CA<-L]

        PICA_PlayerCreate = 0x0010, //!< プレイヤ生成通知（ログイン）                              [C<-S]
        PICA_PlayerInfo = 0x0011, //!< プレイヤ情報通知（ログイン）                              [C<-S]
        PICA_PlayerUpdate = 0x0012, //!< プレイヤ基礎ステータス（全体）                            [C<-S]
        PICA_PlayerChangeAppearance = 0x0013, //!< プレイヤ外見情報変更（着せ替え）                          [CA<->S]
        PICA_PlayerUpdateCol = 0x0014, //!< プレイヤ情報更新　所持金                                  [C<-S]
        PICA_PlayerInfoApi = 0x0015,    //!< プレイヤ情報通知（ADBユーザ基礎情報）                     [CAL<->A]
        PICA_PlayerChangeCol = 0x0016, //!< GM用                                                      [CA<->S]
        PICA_PlayerUpdateExp = 0x0017,  //!< プレイヤ情報更新　経験値                                  [C<-S]  //この構造体のsendは無い
        PICA_GetSeed = 0x0018, //!< Get Connect Seed                                          [C<->A]
        PICA_PlayerCreateApi = 0x0019,  //!< プレイヤ作成ADB用                                         [ C->A]
        PICA_AccountLoginApi = 0x001B, //!< GM用                                                      [C<->A]
        PICA_PlayerLoadApi = 0x001C, //!< GM用                                                      [C<->A]
        PICA_PlayerLogout = 0x001D, //!< プレイヤー消失                                              [C<-S] new
        PICA_ChangeServer = 0x0020, //!< サーバー転送要求                                            [C<->A] new
        PICA_RecommendServer = 0x0021, // < サーバー転送用おすすめサーバー取得                        [C<->A] new
                                       //Move Package

        PICA_Move = 0x0101, //!< プレイヤ移動通知                                          [CA<->S]
        PICA_Motion = 0x0102, //!< プレイヤモーション通知                                    [CA<->S]
                              //Server Package

        PICA_ChangeArea = 0x0110, //!< エリアの移動要求                                          [CA<-S]
        PICA_SetPosition = 0x0111, //!< エリア内位置移動要求                                      [CA<-S]
        PICA_SafePosition = 0x0112, //!< 安全地帯位置移動要求                                      [CA<-S]
        PICA_BackStep = 0x0113, //!< 戻り抜け終了要求                                          [CA<-S]

        PICA_MoveTest = 0x011A, //!<移動処理の負荷試験                                         [CA->S]
        PICA_ArroundTest = 0x011B, //!< 周囲プレイヤー取得処理の負荷試験                          [CA<->S]
        PICA_EraseTest = 0x011C, //!< エリアからの消失処理の負荷試験                            [CA->S]

        //Item Package
        PICA_ItemList = 0x0120, //!< アイテムリスト                                            [CA<->S]
        PICA_ItemUse = 0x0121, //!< アイテムの使用                                            [CA<->S]
        PICA_ItemDispose = 0x0122, //!< アイテムの削除                                            [CA<->S]
        PICA_ItemAdd = 0x0123, //!< アイテム追加通知                                          [C<-S]
        PICA_ItemDec = 0x0124, //!<アイテム減少通知                   [C<-S]
        PICA_ItemChange = 0x0125, //!< アイテム変更通知                                          [C<-S]
        PICA_ItemEnhancement = 0x0126, //!< アイテム強化                                              [CA<-S]
        PICA_ItemEvolution = 0x0127, //!<武器進化　                                                [CA<-S]
        PICA_ItemUseOther = 0x0128, //!<アイテムの使用　武器進化素材延命　他との違いは交換しない
        PICA_ItemCreate = 0x0130,   //!< アイテム生成通知                                          [C<-S] new
        PICA_ItemImport = 0x0131,   //!< アイテム一括生成通知                                      [C<-S] new
        PICA_ItemDelete = 0x0132,   //!< アイテム削除通知                                          [C<-S] new
        PICA_ItemUpdate = 0x0133,   //!< アイテム変更通知                                          [C<-S] new
        PICA_ItemHeal = 0x0142, //!< アイテム回復                                              [C<-S]
        PICA_ItemLock = 0x0143, //!< アイテムロック情報更新                                    [CA<->S]
        PICA_CardList = 0x0150, //!< カードリスト                                              [CA<->S]
        PICA_CardAdd = 0x0151, //!< カード追加通知                                            [C<-S]
        PICA_CardDec = 0x0152, //!< カード減少通知
        PICA_CardEnhancement = 0x0153, //!< カード強化                                                [C<-S]
        PICA_CardEvolution = 0x0154, //!< カード進化                                                [C<-S]
        PICA_CardUpgrade = 0x0155, //!< カード最大サービス
        PICA_CardUpgradeNotice = 0x0156, //!< カード最大サービスお知らせ
        PICA_CardImport = 0x0161,   //!< カード一括生成通知                                        [C<-S] new

        PICA_EquipPageUpdate = 0x0170, //!< 装備パッケージの更新                                      [CA<->S]
        PICA_EquipList = 0x0180, //!< 装備リスト                                                [CA<->S]
        PICA_EquipChange = 0x0181, //!< 装備変更                                                  [CA<->S]

        PICA_AvatarList = 0x0190, //!< 着せ替え装備リスト                                        [CA<->S]
        PICA_AvatarChange = 0x0191, //!< 着せ替え装備変更                                          [CA<->S]

        PICA_StatusList = 0x0240, //!< ステータスリスト                                          [C<-S]
        PICA_HpChange = 0x0241, //!< HP変更                                                    [C->S]
        PICA_ExpChange = 0x0242, //!< 経験値変更                                                [C->S]
        PICA_Respawn = 0x0244, //!< 死亡時の選択                                              [C<->S]
        PICA_HpChangeOther = 0x0245, //!<プレイヤのダメージ反映                                     [C<->S]

        //Skill Package
        PICA_SkillList = 0x0250, //!< スキルリスト                                              [CA<->S]
        PICA_SkillUse = 0x0251, //!< スキル使用                                                [CA->S]
        PICA_SkillExercise = 0x0252, //!< スキル練習                                                [CA<->S]
        PICA_SkillPreparation = 0x0253, //!< スキル詠唱開始                                            [CA<->S]
        PICA_SkillCast = 0x0254, //!< スキル発動                                                [CA<->S]
        PICA_MonsterAbnormal = 0x0256, //!< モンスター異常（仮）                                      [CA->S]
        PICA_HateLogical = 0x0257, //!< モンスターヘイト財布計算                                  [CA<->S]
        PICA_BuffList = 0x0260, //!< バフ・デバフリスト                                        [CA<->S]
        PICA_BuffChange = 0x0261, //!< バフ・デバフ変更通知                                      [C<-S]
        PICA_BuffChangeOther = 0x0262,  //!< プレイヤの状態異常(バフ・デバフ・発動スキルフラグ)         [C<->S]
        PICA_PositionBuffList = 0x0263, //!< ポジションバフリスト                                      [CA<->S]
        PICA_PositionBuffAdd = 0x0264,  //!< ポジションバフ追加                                        [CA<q>S]
        PICA_PositionBuffDepletion = 0x0265,    //!< ポジションバフ削除                                [CA->S]
        PICA_GetVicinageAbnormalTime = 0x0266,  //!< 対象確認用　状態異常残り時間取得                  [CA<->S]
        PICA_GetMonsterAbnormalTime = 0x0267,   //!<対象確認用　                                       [CA<->S]


        PICA_PowerUp = 0x0270,  //!< パワーアップ履歴                                                  [CA<->S]
        PICA_PowerUpChange = 0x0271,    //!< パワーアップ変更                                          [CA<->S]
        PICA_EquipPowerUp = 0x0272,     //!< パワーアップ適用                                          [CA<->S]

        //パレットゲージ交換
        PICA_SwitchGauge = 0x0280,      //!<ゲージ交換変更                                         [CA<->S]
        PICA_SwitchGaugeOther = 0x0281,     //!<ゲージ交換変更通知                                  [CA<->S]

        // Player IO log
        PICA_PlayerPosition = 0x0301, //!< プレイヤ数増加通知（PIO用）                               [CAL<-S]
        PICA_PlayerFigure = 0x0302, //!< プレイヤ数減少通知（PIO用）                               [CAL<-S]

        PICA_PlayerFigureEquip = 0x0303, //!< プレイヤの外見情報（PIO用）                               [C<-S]
        PICA_PlayerFigureChange = 0x0304, //!< プレイヤの外見情報更新通知                                [C->S]

        PICA_PlayerExit = 0x0305, //!< プレイヤエリア退出                                        [CA->S]

        PICA_PlayerEmotion = 0x0306, //!< プレイヤエモーション                                      [CA<->S]
        PICA_PlayerOtherEmotion = 0x0307, //!< プレイヤ感情                                              [C<-S]

        PICA_PlayerContinuousEmotion = 0x0308,
        PICA_PlayerChangeName = 0x0309, //!< GM用                                                      [CA<->S]

        PICA_PlayerEquipChangeEvent = 0x030A,   //!<装備変更のゲームイベント用                          [C<-S]

        PICA_PlayerBackStep = 0x030B, //!< プレイヤ戻り抜け


        //Monster Package
        PICA_MonsterAroundPosition = 0x0340, //!< モンスター周辺情報（モンスターアイコン表示用）            [CA<->S]
        PICA_MonsterToAttack = 0x0341, //!< モンスター攻撃（モンスター演出用）                        [C<-S]
        PICA_MonsterFromAttack = 0x0342, //!< モンスター攻撃（プレイヤ演出用）                          [C<-S]
        PICA_MonsterAppear = 0x0343, //!< モンスター登場（モンスター演出用{連続登場}）              [C<-S]
        PICA_MonsterDie = 0x0344, //!< モンスター死亡（モンスターを見た時の演出用）              [C<-S]
        PICA_MonsterMove = 0x0345, //!< モンスター移動                                            [C<-S]
        PICA_MonsterRegrowth = 0x0346, //!< モンスター再出現（※なにかエリア情報でわかるはず）        [C<-S]
        PICA_MonsterHate = 0x0347, //!< モンスターのヘイトを見る                                  [CA->S]
        PICA_MonsterPos = 0x0348, //!< モンスター位置取得                                        [CA<->S]
        PICA_MonsterPreparation = 0x0349, //!< モンスター攻撃（プレイヤ詠唱割り込み用）                  [C<-S]
        PICA_MonsterInfo = 0x0350, //!< モンスター情報取得                                        [CA<->S]
        PICA_MonsterAction = 0x0351, //!< モンスターアクション（モンスター演出用）                  [C<-S]
        PICA_MonsterTarget = 0x0352, //!< モンスターターゲット                                      [C<-S]
                                     //IO Package
        PICA_BanNotice = 0x0400, //!< BAN通知                                                   [C<-SIO] new
        PICA_BanAccept = 0x0401, //!< BAN通知受付                                               [CIO<-S] new
        PICA_LogoutTimer = 0x0402, // < ログアウト予約                                           [C<-SIO]
        PICA_BotReport = 0x0403, //!<  bot検出報告                                              [CA<-S] new
        PICA_ReportCreate = 0x0404, //!< 不正申告                                                  [CL<->A]
        PICA_BanReload = 0x0405, //!< BANデータ再読み込み                                       [CA<->S] new

        //Partner Package
        PICA_PartnerInfo = 0x0500, //!< パートナ情報                                              [C<-S]
        PICA_PartnerCreate = 0x0501, //!< パートナ生成                                              [C<->S]
        PICA_PartnerChangeName = 0x0502, //!< パートナ名を変更（Client->Server）                        [CA->S]
        PICA_PartnerEquipList = 0x0503, //!< 装備リスト                                                [CA<->S]
        PICA_PartnerEquipChange = 0x0504, //!< 装備変更                                                  [CA<->S]
        PICA_PartnerAvatarList = 0x0505, //!< 着せ替え装備リスト                                        [CA<->S]
        PICA_PartnerAvatarChange = 0x0506, //!< 着せ替え装備変更                                          [CA<->S]

        //Chat Package
        PICA_Chat = 0x1000, //!< チャット                                                  [CA<->S]
        PICA_ChatTarget = 0x1001,   //!< モンスターターゲットチャット                               [C<-S]
        PICA_Voice = 0x1010, //!< ボイスチャット                                            [CA<->S]
        PICA_VoiceShout = 0x1011, //!< 叫び                                                      [CA<->S]
        PICA_VoiceParty = 0x1012, //!< 救援要請（ボイス）                                        [CA<->S]
        PICA_VoiceGuild = 0x1013, //!< ギルドチャット（ボイス）                                  [CA<->S]
        PICA_VoiceTell = 0x1014, //!<Tell ボイスチャット                                       [CA<->S]
        PICA_VoiceTrade = 0x1015,   //!< Player trade                                              [CA<->S]
        PICA_VoiceGM = 0x1016, // < GMチャット（ボイス）                                    [CA<->S]
        PICA_VoiceGroup = 0x1017, // < グループチャット（ボイス）                             [CA<->S]
        PICA_VoiceTarget = 0x1018,  //!< 指定ボイスチャット                                        [CA<->S]

        PICA_ChatHistory = 0x1100, //!< チャット履歴                                              [CA<->S]
        PICA_ChatExistsNgword = 0x1101, //!< 禁止ワードが含まれているか確認(最終的にはサーバーサイドで禁止ワードフィルターにかける)                                                [CA<->S]
        PICA_ChatHistoryDate = 0x1102,  //!< 送信時の時刻付き履歴 フローはHistoryと変わらないがプロトコルは日時を含む2048バイトプロトコル                [CA<->S]


        PICA_ChatStampInfo = 0x1110,    //!< チャットスタンプリスト                                    [CA<->S]
        PICA_ChatStampAdd = 0x1111,    //!< チャットスタンプ追加[CA<=>S]
        PICA_ChatStampAddResult = 0x1112,    //!< チャットスタンプ追加結果通知[CA<=>S]

        PICA_SearchPlayerId = 0x1900,   //!< プレイヤ検索                                              [ C<->P]
        PICA_SearchPlayerNear = 0x1901, //!< 近くのプレイヤ検索                                        [ C<->P]
        PICA_SearchPlayerOther = 0x1902,    //!<別エリアのプレイヤ検索                             [ C<->P]

        //Party Package
        PICA_PartyJoin = 0x2002, //!< パーティ参加                                              [CA<->S]
        PICA_PartyKick = 0x2003, //!< パーティ追放                                              [CA<->S]
        PICA_PartyLeave = 0x2004, //!< パーティ脱退                                              [CA<->S]
        PICA_PartyDissolution = 0x2005, //!< パーティ解散                                              [CA<->S]
        PICA_PartyList = 0x2006, //!< パーティ一覧                                              [CA<->S]
        PICA_PartyInvite = 0x2007, //!< パーティ招待                                              [CA<->S]
        PICA_PartyRequest = 0x2008, //!< パーティすべての申請                                      [CA<->S]
        PICA_PartyNotJoin = 0x2009,    //!<パーティ参加拒否                                         [CA<->S]
        PICA_PartyLeaderServer = 0x200A,    // パーティリーダーのサーバーを返す                     [C<->S]
        PICA_PartyAddMember = 0x2010,    // パーティメンバー追加通知                                [C<-S]
        PICA_PartyEraseMember = 0x2011,    // パーティメンバー消去通知                              [C<-S]
        PICA_PartyCleanMember = 0x2012,    // 介抱メンバー立て直し通知                              [C<-S]
        PICA_PartyCreate = 0x2013,  // パーティ作成通知                                           [C<-S]

        //Friend Package
        PICA_FriendJoin = 0x2031,    //!<フレンド参加                                              [CA<->S]
        PICA_FriendRemove = 0x2032,    //!<フレンド削除                                            [CA<->S]
        PICA_FriendList = 0x2033,    //!<フレンド一覧                                              [CA<->S]
        PICA_FriendInfo = 0x2034,    //!<フレンド情報                                              [ C<->A]
        PICA_FriendServer = 0x2035,    //!<フレンドのサーバー情報                                    [CA<->S]
        PICA_GuildCreate = 0x2080, //!< ギルド作成                                                [C<->S]
        PICA_GuildDissolution = 0x2081, //!< ギルド解散                                                [CA<->S]
        PICA_GuildLeave = 0x2082, //!< ギルド脱退                                                [CA<->S]
        PICA_GuildKick = 0x2083, //!< ギルド追放                                                [CA<->S]
        PICA_GuildList = 0x2084, //!< ギルド一覧                                                [C<-S]
        PICA_GuildInvite = 0x2085, //!< ギルド招待                                                [CA<->S]
        PICA_GuildRequest = 0x2086, //!< ギルド申請                                                [CA<->S]
        PICA_GuildJoin = 0x2087, //!< ギルド参加                                                [CA<->S]
        PICA_GuildNotJoin = 0x2088, //!< ギルド参加拒否                                            [CA<->S]
        /// <summary>
        /// Lower-case hex digits have the same value as upper case, so 0x208a equals 0x208A.
        /// </summary>
        PICA_GuildChangeAuthority = 0x208a, //!< ギルド権限だけ更新                        [C<-S]
        PICA_GuildPromote = 0x208b, //!< ギルド権限昇格                                            [CA<->S]
        PICA_GuildAssignment = 0x208c, //!< ギルドマスタ移譲                                          [CA<->S]
        PICA_GuildInfomation = 0x208d, //!< ギルド情報                                                [CA<->S]
        PICA_GuildWriteBulletin = 0x208e, //!< ギルド掲示板                                              [CA<->S]
        PICA_GuildData = 0x2090, //!< 介抱パーティ更新通知                                      [C<-S]
        PICA_GuildSkillUp = 0x2091, //!< ギルドスキルアップ                                        [CA<->S]
        PICA_GuildSkillReset = 0x2092, //!< ギルドスキルリセット                                      [CA<->S]
        PICA_GuildSetPortal = 0x2093, //!< ギルドポータル設置                                        [CA<->S]
        PICA_GuildUsePortal = 0x2094, //!< ギルドポータル使用                                        [CA<->S]
        PICA_GuildSetAuthority = 0x209E, //!< ギルド権限設定                                            [CA<->S]
        PICA_GuildNoticeAddMember = 0x20B0, //!< ギルドメンバー追加通知                                    [C<-S]
        PICA_GuildNoticeRemoveMember = 0x20B1, //!< ギルドメンバー削除通知(勇気、追放、解散)                 [C<-S]
        PICA_GuildNoticeDissolutionMember = 0x20B2, //!< ギルドメンバー解散通知                                     [C<-S]
        PICA_GuildNoticeCreate = 0x20B3, //!< ギルドメンバー参加通知(自分で参加、パーティ化)           [C<-S]
        PICA_GuildNoticeChangeMember = 0x20B4, //!< ギルド権限アップ通知(権限譲渡含む)                        [C<-S]

        PICA_OnlineStatus = 0x20F0, //!< オンラインとオフラインの状態                              [C<-S]

        //Shop Package
        PICA_ShopBuy = 0x2100, //!< ショップ購入                                              [CA<->S]
        PICA_ShopSell = 0x2101, //!< ショップ売却                                              [CA<->S]
        PICA_BuybackList = 0x2102,  //!< 買い戻しアイテム一覧                                      [CA<->S]
        PICA_BuybackItem = 0x2103,  //!< 買い戻しアイテム                                          [CA<->S]

        PICA_StoreboxReceive = 0x2200,  //!< 道具箱受取                                                [CA<->S]
        PICA_StoreboxReceiveRetry = 0x2201,  //!< 道具箱受取（リトライ）                                    [CA<->S]

        // Strage
        PICA_StrageList = 0x2300, //!< 倉庫リスト                                                [CA<->S]
        PICA_StrageItemList = 0x2301, //!< 倉庫アイテムリスト                                        [CA<->S]
        PICA_StrageDeposit = 0x2302, //!< 倉庫預け入れ                                              [CA<->S]
        PICA_StrageWithdraw = 0x2303, //!< 倉庫引き出し                                              [CA<->S]
        PICA_StrageName = 0x2304, //!< 倉庫名                                                    [CA<->S]
        PICA_StrageItemReplace = 0x2305,   //!< 対象倉庫の内容を移動する　入れ替えではない                  [CA<->S]
        PICA_StrageItemDepletion = 0x2306,   //!< 倉庫空白処理                                               [CA<->S]

        //Import
        PICA_StorageImportList = 0x23F0, //!< 引き継ぎ　一覧取得                                        [ CA<->A]
        PICA_StorageImportContents = 0x23F1, //!< 引き継ぎ　確認画面情報取得                                [ CA<-A]
        PICA_StorageImportExecute = 0x23F2, //!< 引き継ぎ実行                                              [ CA<-A]


        //Presentbox
        PICA_PresentboxNewCheck = 0x2400, //!< 受取箱の新着チェック                                      [C<->S]
        PICA_PresentboxList = 0x2401, //!< 受取箱リスト                                              [C<->S]
        PICA_PresentboxReceiptList = 0x2402, //!< 受取箱受取リスト
        PICA_PresentboxCreate = 0x2403, //!< 受取箱生成                                                [ C<-S]
        PICA_PresentboxReceive = 0x2404, //!< 受取箱受取                                                [C<=>S]
        PICA_PresentboxExistsNewData = 0x2405, //!< 受取箱の新しいデータがあるか                              [C<->S]
        PICA_PresentboxListUpdate = 0x2406, //!< 受取箱のリストを更新する                                  [C<->S]
        PICA_PresentboxReceiveEntities = 0x2407, //!< 受取箱から受け取ったものの情報を送る                      [C<-S]

        //ログインボーナス
        PICA_LoginbonusList = 0x2450, //!< ログインボーナスリスト                                      [C<->S]
        PICA_LoginbonusReceive = 0x2451,    //!< ログインボーナス受取                                      [C<->S]
        PICA_LoginbonusReceiptEvent = 0x2452,   //!<初回ログインボーナス受取履歴                          [C<->S]

        // グループ系(PT)
        PICA_GroupCreate = 0x2500, //!< グループ作成通知                                          [C<->S]

        PICA_GroupJoin = 0x2502, //!< グループ参加通知                                          [C<->S]
        PICA_GroupSearch = 0x2503, //!< グループ探索                                              [C<S]
        PICA_GroupAssignment = 0x2504, //!< グループ権限変更通知                                      [C<->S]
        PICA_GroupLeave = 0x2505, //!< グループ脱退(ギルドからの脱退は考慮しない)                [C<->S]
        PICA_GroupKick = 0x2506, //!< グループキック                                            [C<->S]
        PICA_GroupInfo = 0x2507, //!< 広域情報(エリアぶら下がり:招待アイコン管理用)             [C<->S]
        PICA_GroupInvite = 0x2508, //!< グループ招待                                              [C<->S]
        PICA_GroupInviteJoin = 0x2509, //!< 招待を受諾                                                [C<->S]
        PICA_GroupGatherParty = 0x250A, //!< 合同パーティ化                                            [C<->S]

        PICA_GroupAddMember = 0x2510, //!< グループメンバー追加通知                                  [C<-S]
        PICA_GroupEraseMember = 0x2511, //!< グループメンバー削除通知                                  [C<-S]
        PICA_GroupChangeMaster = 0x2512, //!< グループマスター交代通知                                  [C<-S]
        PICA_GroupRequest = 0x2513, //!< グループ参加申請通知                                      [C<-S]
        PICA_GroupRespondNotJoin = 0x2514, //!< 参加申請非承諾通知                                        [C->S]
        PICA_GroupInfoChange = 0x2515, //!< グループ情報変更通知                                      [C<-S]
        PICA_GroupDissolution = 0x2516, //!< グループ解散通知                                          [C<-S]

        // NotixeBox(お知らせ)
        PICA_NoticeCreate = 0x2600, //!< お知らせの通知                                            [C<=>S]
        PICA_NoticeList = 0x2601, //!< お知らせリスト                                            [C<->S]
        PICA_NoticeDeleteReceive = 0x2602, //!< お知らせの削除受信                                        [C->S]
        PICA_NoticeDeleteSend = 0x2603, //!< お知らせの削除送信                                        [C<-S]
        PICA_NoticeReceive = 0x2604, //!< お知らせ受信                                              [C<-S]

        //Script Package
        PICA_ScriptMonster = 0x3000, //!< モンスタースポーン制御コマンド（エリア・スクリプト用）     [C<->S]
        PICA_ScriptKillMonster = 0x3001, //!< モンスターキルコマンド（エリア・スクリプト用）            [C<->S]
        PICA_EventStart = 0x3002, //!< クエスト会話開始リクエスト                                [CA<->S]
        PICA_EventFlagList = 0x3003, //!< クエストフラグリスト要求                                  [C<->S]

        PICA_EventExecuteRequest = 0x3004,  //!<イベントの試験的実行                               [CA<->A]

        PICA_QuestGiveup = 0x3005, //!<クエスト棄却　                                            [C<->S]
        PICA_EventPause = 0x3006,   //!< サーバーサイドスクリプト中断                               [CA->S]

        PICA_ScriptUpdateServerVal = 0x3007,   // サーバー環境値更新                                [S<-AD]


        // Quest
        PICA_EventList = 0x3100, //!< イベントリスト                                            [C<->S]
        PICA_QuestAcceptedList = 0x3101, //!< 受諾クエストリスト                                        [CA<->S]
        PICA_QuestAccept = 0x3102, //!< クエスト受諾                                              [CA<->S]
        PICA_QuestProgress = 0x3103, //!< クエスト進捗，@Attention PICA_QuestUpdateをつかう                        [CA<->S]
        PICA_QuestUpdate = 0x3104, //!< クエスト履歴更新                                          [CA<->S]
        PICA_QuestClear = 0x3105, //!< クエストクリア通知                                        [CA<->S]
        PICA_QuestDestruct = 0x3106, //!< クエスト破棄                                              [CA<->S]
        PICA_QuestClearedFlgList = 0x3107, //!< クリア済みフラグリスト                                    [CA<->S]
        PICA_QuestInfo = 0x3108, //!< クエスト報酬情報                                                    [CA<->S]
        PICA_QuestAcceptableCheck = 0x3109, //!< クエスト受領確認                                  [CA<->S]

        PICA_AchievementInfo = 0x3151,      //!< アチーブメント報酬情報                                     [CA<-S]
        PICA_AchievementUpdate = 0x3152,    //!< アチーブメント更新                                         [CA<-S]
        PICA_AchievementReward = 0x3153,    //!< アチーブメント報酬受領                                     [CA<->S]
        PICA_AchievementReceivedFlgList = 0x3154,   //!< 受領済みフラグリスト                               [CA<->S]

        PICA_ActivateInfo = 0x3161,         //!< 発動スキル情報                                     [CA<->S]
        PICA_ActivateOpen = 0x3162,         //!< 発動スキル獲得実行                                    [CA<->S]
        PICA_ActivateUpdate = 0x3163,       //!< 発動スキル獲得通知                                    [CA<->S]


        PICA_EventAreaClear = 0x3180, //!< エリア通知							    [C->S]

        // Mail
        PICA_MailCreate = 0x3200, //!< メール生成通知                                            [C<->S]
        PICA_MailDelete = 0x3201, //!< メール削除                                                [C<->S]
        PICA_MailDetail = 0x3202, //!< メール詳細                                                [C<->S]
        PICA_MailList = 0x3203, //!< メールリスト                                              [C<->S]
        PICA_MailNewRecieve = 0x3205, //!< メール受信通知                                            [C<-S]
        PICA_MailNewCheck = 0x3206, //!< メール新規チェック                                        [C<->S]
        PICA_MailRead = 0x3210, //!< メール既読                                                [C<->S]
        PICA_MailAllRead = 0x3211, //!< メール一括既読                                            [C<->S]

        // ブラックリスト
        PICA_BlacklistList = 0x3300, //!< ブラックリスト一覧　
        PICA_BlacklistCreate = 0x3301, //!< ブラックリスト登録
        PICA_BlacklistDelete = 0x3302, //!< ブラックリスト削除

        //Rescue Package
        PICA_RescueExec = 0x3400, //!< 介抱リクエスト                                            [CA->S]
        PICA_RescueSuccess = 0x3401, //!< 介抱成功通知                                              [CA<-S]


        //Message Package
        PICA_MesSkillItemUse = 0x4001, //!< アイテムスキルの使用を通知                                [CA<-S]
        PICA_MesItemAdd = 0x4002, //!< アイテム取得を通知                                        [CA<-S]
        PICA_MesItemUse = 0x4003, //!< アイテム使用を通知                                        [CA<-S]
        PICA_MesItemDispose = 0x4004, //!< アイテム破棄を通知                                        [CA<-S]
        PICA_MesDie = 0x4005, //!< HP0を通知                                                 [CA<-S]
        PICA_MesRefineResult = 0x4006, //!< 精錬結果を通知                                            [CA<-S]
        PICA_MesItemFull = 0x4007, //!< 持ちきれないアイテムを通知                                [CA<-S]
        PICA_MesSkillMaster = 0x4008, //!< スキルのマスターを通知                                    [CA<-S]

        PICA_MesAddAbnormal = 0x4009,         //!< プレイヤーバフ状態異常付与通知                       [CA<-S]
        PICA_MesPeriodicAbnormal = 0x400a,    //!< プレイヤーバフ状態異常効果通知                         [CA<-S]
        PICA_MesEndAbnormal = 0x400b,         //!< プレイヤーバフ状態異常終了通知                          [CA<-S]
        PICA_MesMonsterAddAbnormal = 0x400c,  //!< モンスターバフ状態異常付与通知                          [CA<-S]
        PICA_MesMonsterPeriodicAbnormal = 0x400d, //!< モンスターバフ状態異常効果通知                      [CA<-S]
        PICA_MesMonsterEndAbnormal = 0x400e,  //!< モンスターバフ状態異常終了通知                           [CA<-S]

        PICA_MesEventFieldTimeOut = 0x400f, //!< エリア帯在時間停止通知                            [CA<-S]

        PICA_MesPremiumItemUse = 0x4010,     //!< プレミアムアイテム使用通知                           [CA<-S]

        PICA_MesRareItemAdd = 0x4011,     //!< レアアイテム取得通知                                  [CA<-S]

        PICA_MesScript = 0x4012,     //!< クエストメッセージ   ※仮採番                           [CA<->S]

        PICA_MesMonsterAbnormalDamage = 0x4013, //!< モンスター状態異常ダメージ通知  [CA<-S]
        PICA_MesFrozenDeath = 0x4014, //!< 終了時間停止で残時間０、即死通知 [CA<-S]

        PICA_MesMonsterAbnormalTime = 0x4015, //!< 対象確認用　モンスター状態異常残時間                [CA<-S]

        PICA_MesPlayerAbnormalTime = 0x4016,  //!< 対象確認用　プレイヤー状態異常残時間                  [CA<-S]


        PICA_DisplayMessage = 0x40FF, // < メッセージ管理（ウィンドウ表示）                         [C<-S]


        // ClientStorage
        PICA_ClientDataSave = 0x6001, //!< クライアント用ローディングデータ書込用                    [C<->S]
        PICA_ClientDataLoad = 0x6002, //!< クライアント用ローディングデータ読込用                    [C<->S]

        // 製造
        PICA_Production = 0x8001, //!< 製造                                                      [C<->S]
        PICA_ProductionRecipeList = 0x8002, //!< 製造レシピリスト                                          [C<->S]
        PICA_ProductionRecipeAdd = 0x8003, //!< 製造レシピ習得                                            [C<->S]

        // NPCショップ
        PICA_ExchangeShop = 0x8101, //!< 交換所                                                    [C<->S]
        PICA_ExchangeShopList = 0x8102, //!< 交換所リスト                                              [C<->S]
        PICA_ExchangeShopLineup = 0x8103, //!< 交換所ラインナップ                                        [C<->S]
        PICA_ExchangeShopImport = 0x8104, //!< NPCショップ一括取得                                       [C<-S]
        PICA_ExchangeShopLineupArray = 0x8105, //!< 交換所ラインナップ配列                                    [C<->S]

        // 従魔
        PICA_FamiliarMove = 0xB120, //!< 従魔　移動                                                [C<->S]
        PICA_FamiliarChangeTarget = 0xB121, //!< 従魔　ターゲット切り替え                                  [C<->S]
        PICA_FamiliarWait = 0xB122, //!< 従魔　待機                                                [C<->S]
        PICA_FamiliarUseSkill = 0xB123, //!< 従魔　スキル使用                                          [C<->S]
        PICA_FamiliarChangeSupportSkillTarget = 0xB124, //!< 従魔　支援スキルターゲット切替                            [C<->S]
        PICA_FamiliarUnsummon = 0xB125, //!< 従魔　召喚解除                                            [C<->S]

        // とりあえずIOで管理
        PICA_CreateAvatar = 0xF001, //!< アバター生成                                              [CL<->A]

        PICA_LoginAccountTest = 0xFF01, //!< ロビーログインリクエスト                                  [C->ON]
        PICA_LoginAccount = 0xFF02, //!< ロビーログイン通知                                        [C<-ON]
        PICA_AvatarCatalog = 0xFF03, //!< 選択アバター確認                                          [C<->S]
        PICA_AvatarDelete = 0xFF04, //!< 選択アバター削除                                          [C<->S]

        PICA_ReturnAvatarChoose = 0xFF05, //!< アバター選択戻る                                          [CA<->S]

        //Questionnaire(アンケート内容、フォーマットパケット)
        PICA_QuestionnaireAns = 0xFF21, //!< クエストのアンケートの回答                                [CA<->S]

        PICA_CommandPrompt = 0xFFE0, //!< コマンド推奨権限型ポップアップ                            [C<-S]
        PICA_ServerNotice = 0xFFF0, //!< サーバーからのお知らせ                                    [C<-S]
        PICA_LoginPopulation = 0xFFF1, //!< サーバー毎のプレイヤー数                                  [C<-S]
        PICA_ClientInfomation = 0xFFF2, //!< クライアント設定情報                                      [CL<->S]
        PICA_EnvironmentValue = 0xFFF3, //!< 環境変数                                                  [C<-S]
        PICA_ServerInfomation = 0xFFF4, //!< ゲームサーバー情報                                        [C<-S]
        PICA_MesServerEventList = 0xFFF5, //!< サーバーイベント設定情報                                  [C<-S]

        // not
        PICA_BankData = 0xFFFB, //!< 口座数字データ                                            [C<->S]
        PICA_DeadCheck = 0xFFFC, //!< サーバー生死問い合わせ                                    [CA->LI]
        PICA_Shutdown = 0xFFFD, //!< サーバーダウン通知                                        [OT<-LI]
        PICA_Poll = 0xFFFE, //!< サーバー状態問い合わせ                                    [C<->S]
        PICA_Ping = 0xFFFF, //!< リンク生死問い合わせ                                      [C<->S]

    };

    // プレゼントボックスカテゴリ
    public enum PresentboxCategory
    {
        // ショップ
        Shop = 1,

        // ガチャ
        Gacha,

        // クエスト
        Quest,

        // ログインボーナス
        Loginbonus,

        // 開発
        Develop,

        // システム
        System,
    };


    // プレゼントボックス付与タイプ
    public enum PresentboxGrantType
    {
        // 贈り物
        Gift = 0,

        // 謝罪
        Apology = 1,

        // ログインボーナス
        Loginbonus = 2,

        // 報酬
        Reward = 3,
        /// <summary>
        /// Reward2 follows Reward as 4, a second reward grant kind distinct from 3.
        /// </summary>
        Reward2 = 4,
    };


    // プレゼントボックス受取結果
    public enum PresentboxReceiveFlag
    {
        // 成功
        Success = 0,

        // 失敗
        Error = (0x1 << 0),

        // 変換が行われた
        ConvertItem = (0x1 << 1),

        // 持ち切れないサイズのアイテムが一部含まれていた
        ReachLimit = (0x1 << 2),
    };


    // クエスト：クライアント上のクエストステータス
    public enum QuestClientStatus
    {
        // 特になし(初期状態)
        Norn = 0,

        // 受領(受注中)
        Accepted,

        // 完了(達成状態)
        Complete,

        // 破棄(無期限放棄状態)
        Destruct,

        // オーダー受託上限超え状態
        LimitOver,

        // 失敗(一定時間経過あるいは依頼した場合に遷移)
        Failure,
    };

    // クエスト：破棄時のアラートポップアップの表示形態
    public enum QuestDiscadType
    {
        // 動作させず素通りするように(DiscardNG)
        DiscadNG = 1,

        // デフォまんま(DiscardOK)
        DiscadOK = 2,
    };

    // クエスト：ループオーダーフラグ
    public enum QuestLoopFlg
    {
        // ループしないオーダーフラグ
        NoReOrder = 0,

        // ループ可能な不老不死オーダーフラグ
        ReOrder = 1,
    };

    // クエスト：オーダー数がクエストカテゴリ毎に異なるので上限管理用
    public enum QuestOrderTypeMax
    {
        /// <summary>
        /// Several members share a value: Main, Character and Tower are 1, and Sub, Event and
        /// Weekly are 5. Enum.ToString and Enum.GetName on 5 may return any of the three names, and
        /// a switch cannot have two case labels for the same value. Look limits up by member, not
        /// by round-tripping a number.
        /// </summary>
        Main = 1,
        Sub = 5,
        Event = 5,
        Character = 1,
        Tower = 1,
        Daily = 3,
        Weekly = 5,
    };

    // クエスト操作の結果タイプ
    public enum QuestResult
    {
        /// <summary>
        /// 0 succeeds, 1..5 name specific failures, and 99 covers everything else. A switch over
        /// results needs a default branch for values outside these.
        /// </summary>
        SUCCESS = 0,                                // 成功
        FAILURE_ORDERED = 1,                // 失敗：受領済みエラー
        FAILURE_LOOP = 2,                   // 失敗：オーダー済み(繰り返し系)
        FAILURE_LIMIT_OVER = 3,             // 失敗：オーダー上限エラー
        FAILURE_NO_DISCARD = 4,             // 失敗：破棄不可
        FAILURE_NO_DATA = 5,                // 失敗：該当なし
        FAILURE = 99,                               // 失敗：その他の原因
    }

    // クエスト：クエスト内のステップタイプ(ステップ動作タイプ)
    public enum QuestStepType
    {
        // 未定義(テスト用途)
        None = 0,

        // モンスター討伐ステップ
        Defeat,

        // アイテム回収ステップ
        Collect,

        // NPCへ納品
        DeliveryToNPC,

        // エリアへ納品
        DeliveryToArea,

        // NPCとの会話
        Talk,

        // クエストを達成したことある
        QuestClear,

        // エリアに到達したことある
        ZoneArrived,

        // リスクエラー？
        Report,

        //キャラ生成をいまだしていない
        CharacterMake,

        //HPが0になったエラー
        Dead,

        //エリアのダンジョンを討伐したことある
        DungeonClear,

        //アンケートに応えていない
        Survey,

        //発動スキル係数defaultは120　デフォルトでクリア状態
        //クエストタイプがメインクエストは歩行でボーナス　上記以外クリア　0の場合クリア
        Activate,

        //エリアの帯在型イベントを討伐したことある
        AreaClear,

        //エリアに指定時間以上止まっている
        AreaArrived,

        //製造したことある
        Production,

        //ショップで買い物したことある amountは0で無条件でクリア
        ShopBuy,

        //ショップで売りものしたことある
        ShopSell,

        //アイテム強化したことある
        ItemEnhancement,

        //ちしきした
        ItemEvolution,

        //カーど強化したことある
        CardEnhancement,

        //かーどさんか
        CardEvolution,

        //カードMSしたことある
        CardUpgrade,

        //交換所でこうかんしたことある
        ExchangeShop,

        //お金取得したことある
        MoneyGet,

        //エリアの帯在型予兆イベントを討伐したことある
        AreaClearNoScript,
    };

    // クエスト：クエストタイプ
    public enum QuestType
    {
        // 未定義(テスト用途)
        None = 0,

        // メインクエスト
        Main = 1,

        // サブクエスト
        Sub = 2,

        // イベントエリアクエスト
        Event = 3,

        // キャラクターメイククエスト
        Character = 4,

        // タワークエスト
        Tower = 5,

        // デイリークエスト
        Daily = 6,

        // ウィークリークエスト
        Weekly = 7,
    };

    // アンケートのカテゴリタイプ
    public enum QuestionnaireCategoryType
    {
        /// <summary>
        /// Category numbers 1..8 are consecutive and FreeWrite stands apart at 99. Do not assume
        /// the range is contiguous when iterating.
        /// </summary>
        BattleOperability = 1,      // 戦闘時の操作性：１「画面表示・ストレスゲージの表示場所」、２「コマンド入力 ～ スキル発動まで」、３「敵モンスターの発光タイミング」、４「攻撃エフェクト・回避エフェクト」、５「スキル詠唱～スキル発動」、６「戦闘中の演出・モーション」
        MoveOperability = 2,        // 移動時の操作性：１「プレイヤー移動・カメラ操作」、２「次エリア選択画面」、３「移動時の演出・モーション」、４「戦闘後の演出・モーション」、５「マップの読み込みタイミング」
        IllustrationQuality = 3,    // 挿絵の品質：１「三次元マップ（エリア1,2,3,4）」、２「二次元クエスト（クエストNPCの挿絵、クエストロビーのＮＰＣ挿絵）」
        Graph3DQuality = 4,         // 三次元の品質：１「エリア軌跡情報」、２「プレイヤー」３「モンスター（仮画像）」４「ＮＰＣ」５「スキルエフェクト；モンスター」６「スキルエフェクト；プレイヤー」
        UserInterface = 5,          // ユーザインターフェース：１「ゲームを開始するアプリケーション」１‐１「ドロップタイプ」１‐２「プレビュー１～」１０‐１「セーブ・ダイアログのアイコン」１０‐２「プレビュー１～」、２「アバター作製画面」３「ゲーム起動画面：ゲーム概要共有？」４「クエストロビーList」５「クエストロビーGrid」、９「ゲーム画面」９-１「操作マニュアル表示時」９-２「メニュー画面」９-３「フレンド登録時のポップアップ表示」９-４「ゲーム起動画面」１１「ロビー画面」１１-１「リストで管理する要素」１１-２「スクロールバー表示時」、１２「ログイン・ボーナス画面」
        Sex = 6,                    // 性別
        Age = 7,                    // 年齢
        PlayTime = 8,               // 一回のプレイ時間
        FreeWrite = 99,             // フリーコメント欄
    };

    // ゲーム内報告のカテゴリタイプ
    public enum ReportCategory
    {
        /// <summary>
        /// Explicit values 1..6 are what a report carries. 0 is not a valid category.
        /// </summary>
        WrongMessage = 1,   // 誤字・脱字
        Glitch       = 2,   // 仕様不具合
        Harassment   = 3,   // ハラスメント
        RealMoneyTrade = 4, // 外部取引
        Cheat        = 5,   // 改造行為
        Other        = 6,   // その他
    };


    // 介抱の結果タイプ
    public enum RescueResult
    {
        /// <summary>
        /// Unlike the other result enums in this file, 0 here means rescue in progress, not
        /// success, and SUCCESS is 1. A check such as result == 0 treats an unfinished rescue as
        /// done.
        /// </summary>
        RESCUING = 0,                    // 介抱中
        SUCCESS = 1,                     // 成功
        FAILURE_TARGET = 2,              // 失敗：介抱対象がいない
        FAILURE_DEAD = 3,                // 失敗：対象が死亡している
        FAILURE_PARTY = 4,               // 失敗：パーティ崩壊
        FAILURE_OUTRANGE = 5,            // 失敗：近接範囲外
        FAILURE = 99,                    // 失敗：その他の原因
    };

    // 報酬タイプ
    public enum RewardType
    {
        /// <summary>
        /// Numbering starts at 1, so 0, which is default(RewardType), has no name here. An
        /// uninitialised reward reads as no valid type.
        /// </summary>
        Item = 1,
        Card,
        Col,
        Coin,
        GachaTicket,
        Exp,
    };

    // 性別
    public enum SexType
    {
        SexTypeMale = 0,	// 男性
        SexTypeFeMale,		// 女性
        /// <summary>
        /// SexTypeMax is 2, one past the last sex, and is used only as an input bound.
        /// </summary>
        SexTypeMax,			// MAX（Input用）
    }

    // 武器の形状
    public enum Shape 
    {
        /// <summary>
        /// None is 0, so a zeroed weapon record has no damage shape.
        /// </summary>
        None = 0,     // 形状なし
        Slash = 1,	  // 斬撃
        Pierce = 2,	  // 刺撃
        Strike = 3,   // 殴打
        /// <summary>
        /// Max is 4, one past Strike. None at 0 means the weapon has no shape.
        /// </summary>
        Max = 4,      // MAX（Input用）
    };


    // スキルのターゲット区分
    public enum SkillTargetScope
    {
        /// <summary>
        /// Target scopes are one bit each, so a skill can list several, for example STS_Self |
        /// STS_Party = 0x0003. Test membership with &amp;.
        /// </summary>
        STS_Self = 0x0001,		// 自身
        STS_Party = 0x0002,		// 自身と同じパーティ
        STS_Other = 0x0004,		// 自身以外のプレイヤ
        STS_Enemy = 0x0008,		// エネミー
    };


    // 身体：肌色
    public enum SkinColor 
    {
        SkinColor1 = 0,		// 肌色1
        SkinColor2,			// 肌色2
        SkinColor3,			// 肌色3
        SkinColor4,			// 肌色4
        SkinColor5,			// 肌色5
        SkinColor6,			// 肌色6
        SkinColor7,			// 肌色7
        SkinColor8,			// 肌色8
        SkinColor9,			// 肌色9
        SkinColor10,		// 肌色10
        /// <summary>
        /// SkinColorMax is 10, so valid skin colours are 0..9.
        /// </summary>
        SkinColorMax,		// 最大値
    }

    // ユニークタイプ
    public enum UniqType
    {
        // ユニークの範囲（下位28Bitのみ使用することで12Bit空きを作っておく）
        // KeyとかIDとかの意味合いのように利用することが目的
        Range = 0x0FFFFFFF,

        // アイテムスタック用
        ItemStack = 0x0FFFFFFF + 1,

        // カードスタック用
        CardStack = 0x20000000,
    }

    // 更新したステータス
    public enum UpdateStatusFlag
    {
        /// <summary>
        /// None (0) means nothing changed. The other members are single bits, so a packet can
        /// report several areas at once, for example Player | Item = 0x0003.
        /// </summary>
        None = 0,

        // プレイヤ
        Player  = 0x0001,

        // アイテム
        Item     = 0x0002,

        // カード
        Card     = 0x0004,

        // 製造
        Production   = 0x0008,
 
        // 交換所
        ExchangeShop = 0x0010,

        // アチーブメント
        Achievement = 0x0020,
    };

    // 音声ID
    public enum VoiceId
    {
        VoiceId1 = 0, // 音声ID1
        VoiceId2,     // 音声ID2
        VoiceId3,     // 音声ID3
        VoiceId4,     // 音声ID4
        VoiceId5,     // 音声ID5
        /// <summary>
        /// VoiceIdMax is 5, so valid voices are 0..4.
        /// </summary>
        VoiceIdMax,   // 音声ID最大
    }


    // 武器種　エリアとのかねあいやコンパイルソートを考慮して数値は変更禁止
    public enum WeaponType
    {
        /// <summary>
        /// Values are written out explicitly because they are fixed on the wire. None is 0, so a
        /// zeroed field reads as no weapon.
        /// </summary>
        None = 0,   // なし
        Sword  = 1, // 剣             // 攻撃速度:中
        Rapier = 2, // レイピア       // 攻撃速度:速い
        Shield = 3, // 盾（予備枠）   // 攻撃速度:遅い
        Club   = 4, // メイス         // 攻撃速度:中
        Axe    = 5, // 斧             // 攻撃速度:遅い
        Spear  = 6, // 槍             // 攻撃速度:中
        /// <summary>
        /// Max is 7, one past the last weapon. As an array length it includes the None entry at
        /// index 0.
        /// </summary>
        Max    = 7,  // MAX（Input用）
    }
}
