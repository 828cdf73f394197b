/*
 * Tests the card, item-shortcut, buff and face-paint data classes against a seeded master database
 * and player rows inserted through Insert. Coroutine methods such as EquipData are drained
 * synchronously by Run, without frames. The shortcut test instead steps frames until its menu
 * prefab has loaded. Expected numbers come from the seeded master rows, so changing that data
 * changes these values.
 */
using System.Collections;
using System.Linq;
using SAO.Data;
using SAO.Network.Packet;
using SAO.Param;
using SAO.UI;
using SAO.UI.Shop;
using UnityEngine;
using Xunit;
using EquipFlag = GameCommonDefine.INVENTORY_EQUIP_FLAG;

public class ItemCardTests : WorldTest
{
	/// <summary>
	/// Steps the enumerator to its end on the spot. Yielded values are ignored, and a yielded inner
	/// enumerator is not stepped into.
	/// </summary>
	static void Run(IEnumerator routine)
	{
		while (routine.MoveNext())
		{
		}
	}

	static void Insert(string sql, params object[] args)
	{
		DbInstance.Instance.GetDatabase(SAOC_DB.playerdb).ExecuteNonQuery(sql, args);
	}

	[Fact]
	public void HotKeySlotsComeFromShortcutsOfItemsAndTheMenuOpensForAnEntry()
	{
		TestWorld.NewWithDb().AddComponent<DataManager>();
		new GameObject("UI").AddComponent<UIManager>();
		Insert("INSERT INTO TItem VALUES (1, 501, 3), (2, 502, 1)");
		// The second column picks the slot. Slot 1 is expected to get item 501 with stack 3 from
		// TItem, and slot 3 item 777 with stack 0, as TItem has no row for it. Slots 2 and 4 stay
		// null, even though rows naming slot 2 with 502 exist under other first or third column
		// values and slot 4 names item 0. Slot 5 lies beyond the four slots.
		Insert("INSERT INTO TItemShortcut VALUES (1, 1, 1, 501), (1, 3, 1, 777), (1, 5, 1, 502), (1, 2, 0, 502), (1, 4, 1, 0), (2, 2, 1, 502)");
		var shortcuts = new GameObject("Shortcuts").AddComponent<ItemShortcutManager>();
		// The slot list is empty until the hotkeymenu prefab has loaded.
		Assert.Empty(shortcuts.GetSlotDetail());
		TestWorld.Run(() => ResourceManager.Instance.IsLoaded("ui/main/prefabs/item_shortcut/hotkeymenu"));

		var slots = shortcuts.GetSlotDetail();
		Assert.Equal(4, slots.Count);
		Assert.Equal(501, slots[0].ItemID);
		Assert.Equal(3, slots[0].Stack);
		Assert.Null(slots[1]);
		Assert.Equal(777, slots[2].ItemID);
		Assert.Equal(0, slots[2].Stack);
		Assert.Null(slots[3]);

		Insert("INSERT INTO TItemShortcut VALUES (1, 2, 1, 502)");
		// The same cached list comes back until IsDataChange is set, and only then is the new slot
		// 2 row read.
		Assert.Same(slots, shortcuts.GetSlotDetail());
		shortcuts.IsDataChange = true;
		Assert.Equal(502, shortcuts.GetSlotDetail()[1].ItemID);

		var entry = new InventoryDataUI(slots[0]);
		// ShowHotKey is expected to instantiate the hotkeymenu prefab and hand the entry to its
		// ShortcutMenu.
		shortcuts.ShowHotKey(entry);
		var menu = GameObject.Find("hotkeymenu(Clone)");
		Assert.Same(entry, menu.GetComponent<ShortcutMenu>().inventoryData);
	}

	[Fact]
	public void CardStatsFollowTheLevelOfTheirExp()
	{
		TestWorld.NewWithDb();
		var passive = new CardData();
		passive.ItemID = 3001;
		passive.Exp = 250;
		// Card 3001 with exp 250 is level 2 at rate 75, and its stats follow that level.
		Assert.Equal(2, passive.EnhancedLevel);
		Assert.Equal(75, passive.ExpRate);
		Assert.Equal(120, passive.BaseHpBonus);
		Assert.Equal(14, passive.BaseAttackMin);
		Assert.Equal(7, passive.BaseDefence);
		Assert.Equal(140, passive.TotalHpBonus);
		Assert.Equal(19, passive.TotalAttackMax);
		Assert.Equal(10, passive.TotalDefence);
		Assert.Equal(2, passive.GetCostPassive);
		Assert.Equal(0, passive.GetCostActive);
		Assert.Equal(GameCommonDefine.INVENTORY_TYPE.PASSIVESKILL, passive.InventoryType);

		Assert.Equal(3, passive.MaxLevel);
		Assert.Equal(300, passive.MaxExp);
		// Exp is clamped to MaxExp 300 at max level 3. Two grade-ups raise the cap to level 5 and
		// 1000 exp.
		passive.Exp = 5000;
		Assert.Equal(300, passive.Exp);
		Assert.True(passive.IsMaxLevel);
		passive.GradeUpCount = 2;
		Assert.Equal(5, passive.MaxLevel);
		Assert.Equal(1000, passive.MaxExp);

		var clone = passive.Clone();
		Assert.Equal(new[] { passive.ItemID, passive.Exp, passive.GradeUpCount, passive.EnhancedLevel, passive.TotalAttackMin },
			new[] { clone.ItemID, clone.Exp, clone.GradeUpCount, clone.EnhancedLevel, clone.TotalAttackMin });

		var active = new CardData();
		active.ItemID = 3002;
		Assert.Equal(1, active.EnhancedLevel);
		Assert.Equal(15, active.SpCost);
		Assert.Equal(3, active.GetCostActive);
		Assert.Equal(active.BaseAttackMin, active.TotalAttackMin);
		// Changing ItemID re-reads the master, so the card becomes skill 401 with no SP cost.
		active.ItemID = 3001;
		Assert.Equal(new[] { 401, 0 }, new[] { active.SkillID, active.SpCost });

		var unknown = new CardData();
		unknown.ItemID = 9999;
		// An id with no master row keeps itself as BaseCardID.
		Assert.Equal(9999, unknown.BaseCardID);
	}

	/// <summary>
	/// For card master 1: exp 0 gives level 1 at rate 0, and 299 gives level 2 at 99. Exp 700 stops
	/// at level 3 with rate 100 when gradeUpCount is 1. With 2, exp 700 gives level 4 at 25, and
	/// exp 1000 reaches level 5 at rate 0.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 1, 0)]
	[InlineData(299, 1, 2, 99)]
	[InlineData(700, 1, 3, 100)]
	[InlineData(700, 2, 4, 25)]
	[InlineData(1000, 2, 5, 0)]
	public void LevelAndRateByExp(int exp, int gradeUpCount, int level, int rate)
	{
		TestWorld.NewWithDb();
		int lv, r;
		LevelUpMasterManager.CalculateCardLevel(1, exp, gradeUpCount, out lv, out r);
		Assert.Equal(new[] { level, rate }, new[] { lv, r });
	}

	[Fact]
	public void CardInventoryStacksGradesAndRefusesWhenFull()
	{
		TestWorld.NewWithDb();
		var inventory = new CardInventory();
		// An unknown card id is refused.
		Assert.False(inventory.AddCard(9999));
		inventory.AddCard(new CardPacket { cardId = 3002, quantity = 1, exp = 50 });
		var card = (CardData)inventory.Bag.Single();
		Assert.Equal(1, card.GradeUpCount);
		Assert.Equal(50, card.Exp);
		// The stack grows by the quantity (1 + 3 = 4), exp is replaced rather than summed, and
		// GradeUpCount follows to 4.
		inventory.AddCard(new CardPacket { cardId = 3002, quantity = 3, exp = 120 });
		Assert.Equal(4, card.Stack);
		Assert.Equal(120, card.Exp);
		Assert.Equal(4, card.GradeUpCount);
		inventory.AddCard(new CardPacket { cardId = 3002, quantity = 20 });
		// Twenty more copies bring GradeUpCount to 11, not 24, and the bag still holds one entry.
		Assert.Equal(11, card.GradeUpCount);
		Assert.Single(inventory.Bag);

		while (inventory.Bag.Count < inventory.MaxBagSize)
		{
			Assert.True(inventory.AddCard(3001));
		}
		// With the bag at MaxBagSize, a new card id is not added.
		inventory.AddCard(new CardPacket { cardId = 3003, quantity = 1 });
		Assert.Equal(inventory.MaxBagSize, inventory.Bag.Count);
		Assert.DoesNotContain(inventory.Bag, x => x.ItemID == 3003);
	}

	[Fact]
	public void EquippingACardUnequipsTheOthersOfItsType()
	{
		TestWorld.NewWithDb();
		var inventory = new CardInventory();
		inventory.AddCard(3001);
		inventory.AddCard(3002);
		inventory.AddCard(3003);
		// The flag objects are captured before any equipping, so the asserts see their later
		// state.
		var passive = inventory.Bag[0].EquipFlag;
		var first = inventory.Bag[1].EquipFlag;
		var second = inventory.Bag[2].EquipFlag;
		bool? result = null;
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_1, 3001));
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_1, 3002));
		Assert.True(result);
		// Equipping 3003 in slot 1 clears 3002's flag, while the passive 3001 keeps the same slot.
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_1, 3003));
		Assert.Equal(EquipFlag.NONE, first.Flag);
		Assert.Equal(EquipFlag.PLAYER_PAGE_1_SLOT_1, second.Flag);
		Assert.Equal(EquipFlag.PLAYER_PAGE_1_SLOT_1, passive.Flag);

		// Equipping into another slot of the same page moves the card; another page keeps it.
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_2, 3003));
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_2_SLOT_1, 3003));
		// Flags combine as bits: the page 2 slot sits next to the page 1 slot, and the move within
		// page 1 dropped slot 1.
		Assert.Equal(EquipFlag.PLAYER_PAGE_1_SLOT_2 | EquipFlag.PLAYER_PAGE_2_SLOT_1, second.Flag);

		InventoryManagerBase.NeedReload = false;
		Run(inventory.UnEquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_2, 3003));
		Assert.Equal(EquipFlag.PLAYER_PAGE_2_SLOT_1, second.Flag);
		// Unequipping is expected to set the static NeedReload, which was cleared just before.
		Assert.True(InventoryManagerBase.NeedReload);
		// An unknown id and a null id both report false through the callback.
		Run(inventory.EquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_1, 9999));
		Assert.False(result);
		Run(inventory.UnEquipData(x => result = x, EquipFlag.PLAYER_PAGE_1_SLOT_1, null));
		Assert.False(result);
	}

	[Fact]
	public void BuffsTakeTheirMasterAndPowerUpsByLevel()
	{
		TestWorld.NewWithDb();
		var buff = new Buff(new BuffUnit { buffid = 601, level = 3, time = 5f });
		Assert.Equal(1, buff.Category);
		Assert.Equal(10, buff.BuffEffectPriority);
		Assert.Equal("icon/buff_atk", buff.IconPath);
		Assert.Equal(70, buff.EffectID);
		Assert.Equal(5f, buff.RemainTime);
		// Level 3 of buff 601 gives attack 20 and critical 4.
		Assert.Equal(20, buff.powerup[(int)PowerUpList.bAtk]);
		Assert.Equal(4, buff.powerup.GetCritical);

		var byId = new Buff(602);
		// Category is a short, so the expected value is boxed as (short)2. Otherwise the object
		// arrays would not compare equal.
		Assert.Equal(new object[] { (short)2, 5, 10f }, new object[] { byId.Category, byId.BuffEffectPriority, byId.RemainTime });
		var byMaster = new Buff(byId.GetBuffMaster());
		Assert.Equal(602, byMaster.BuffID);
		// Buff 602, built from its master, has no power-up master.
		Assert.Null(byMaster.GetBuffPowerupMaster());

		var unknown = new Buff(new BuffUnit { buffid = 999, level = 1 });
		Assert.Equal(0, unknown.Category);
		Assert.Null(unknown.IconPath);
		// An id with no master leaves category 0, no icon and no power-up table.
		Assert.Null(unknown.powerup);
	}

	[Fact]
	public void FacePaintFieldsShareOneByteAndTakeTheirPalette()
	{
		TestWorld.New();
		var parameter = new CharacterCustomParameter();
		Color skin = parameter.m_Colors[(int)CharacterCustomParameter.eCOLOR_TYPE.Skin].m_MainColor;
		// The skin color is (255, 209, 176) over 255, and the depth index starts at 4.
		Assert.Equal(new Color(1f, 209 / 255f, 176 / 255f, 1f), skin);
		Assert.Equal(4, parameter.GetFacePaintColorDepthIndex(0));

		parameter.SetFacePaintPosition(0, 2);
		parameter.SetFacePaintColorIndex(0, 5);
		parameter.SetFacePaintColorDepthIndex(0, 3);
		parameter.SetFacePaintPosition(0, 6);
		// Position, color index and depth share one byte at bit offsets 0, 2 and 5: 2 + 20 + 96 =
		// 118. The later position 6 does not replace 2.
		Assert.Equal(2 | 5 << 2 | 3 << 5, parameter.m_FacePartsColor[0]);
		Assert.Equal(new[] { 2, 5, 3 }, new[] { parameter.GetFacePaintPosition(0), parameter.GetFacePaintColorIndex(0), parameter.GetFacePaintColorDepthIndex(0) });
		Assert.Equal(0.8f, parameter.GetFacePaintColorDepth(0));

		// Face part 0 gives black. Part 2 makes color index 5 white and index 1 opaque black.
		Assert.Equal(Color.black, parameter.GetFacePaintColor(0));
		parameter.m_FaceParts[0] = 2;
		Assert.Equal(Color.white, parameter.GetFacePaintColor(0));
		parameter.SetFacePaintColorIndex(0, 1);
		Assert.Equal(new Color(0, 0, 0, 1), parameter.GetFacePaintColor(0));
		// The palette sizes are 3 for argument 0 and 4 for 2, with null for 3 and for -1.
		Assert.Equal(3, parameter.GetFacePaintColors(0).Length);
		Assert.Equal(4, parameter.GetFacePaintColors(2).Length);
		Assert.Null(parameter.GetFacePaintColors(3));
		Assert.Null(parameter.GetFacePaintColors(-1));
	}
}
