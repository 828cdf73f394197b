/*
 * Checks target selection and the assist cursor. NewTargetWorld places a player at x 0, mobs at x
 * 5 and x -10, and a plain character at x 2, each with Model and ModelLod children, and returns a
 * new TargetManager. The characters sit in static fields that each call replaces, so every test
 * starts with fresh ones. Frames drive the manager, and the tests watch the player's target and
 * assist fields, the camera's auto-look target, the status mob and the cursor.
 */
using SAO.Common;
using SAO.Game;
using SAO.Game.Character;
using UnityEngine;
using Xunit;

public class TargetTests : WorldTest
{
	static T NewCharacter<T>(string name, float x) where T : CharacterBase
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, 0);
		// Hiding these children is how the tests make a character count as not drawn.
		new GameObject("Model").transform.SetParent(go.transform, false);
		new GameObject("ModelLod").transform.SetParent(go.transform, false);
		return go.AddComponent<T>();
	}

	static PlayerBase player;
	static Mob nearMob, farMob;
	static CharacterBase npc;

	static TargetManager NewTargetWorld()
	{
		var managers = TestWorld.NewWithDb();
		managers.AddComponent<GameManager>();
		var characters = managers.AddComponent<CharacterManager>();
		player = NewCharacter<PlayerBase>("player", 0);
		nearMob = NewCharacter<Mob>("near mob", 5);
		farMob = NewCharacter<Mob>("far mob", -10);
		npc = NewCharacter<CharacterBase>("npc", 2);
		characters.ControlPlayerBase = player;
		return new GameObject("TargetManager").AddComponent<TargetManager>();
	}

	[Fact]
	public void LoadPutsTheCursorUnderTheManagerOnTheAssistChosenMeanwhileAndReleasesTheBundle()
	{
		var target = NewTargetWorld();
		// The assist is chosen while the cursor loads: the mob at 5 units is nearer than the one
		// at 10.
		target.Load();
		TestWorld.Run(() => target.transform.Find("MainCursor") != null);
		var cursor = target.transform.Find("MainCursor");
		Assert.Same(TargetCursorManager.Cursor, cursor.GetComponent<TargetCircle>());
		Assert.Same(cursor.gameObject, TargetCursorManager.Cursor.m_TargetCircle);
		Assert.Same(nearMob, player.AssistTargetCharacter);
		Assert.True(cursor.gameObject.activeSelf);
		Assert.Equal(new Vector3(5, 0, 0), cursor.position);
		Assert.Equal("TargetCircle", MobTargetCircle.CircleModel.name);
		// The cursor's bundle must be released once loading is done.
		Assert.False(ResourceManager.Instance.IsLoaded("object/obj_009/obj_009_01"));

		// A second Load must not add another cursor under the manager.
		target.Load();
		Host.RunFrames(5);
		Assert.Equal(1, target.transform.childCount);
	}

	[Fact]
	public void PlayersTargetIsSelectedWhileAliveTargetableAndDrawn()
	{
		var target = NewTargetWorld();
		player.SetTarget(nearMob, false);
		Host.Frame();
		Assert.Equal(eTargetMode.Select, target.TargetMode);
		Assert.Same(nearMob, target.TargetCharacter);
		Assert.Same(nearMob, GameManager.Instance.CameraManager.AutoLookTarget);
		Assert.Same(nearMob, GameManager.Instance.TargetStatusMob);

		// Drawn at LOD only still counts.
		nearMob.transform.Find("Model").gameObject.SetActive(false);
		Host.Frame();
		Assert.Equal(eTargetMode.Select, target.TargetMode);

		// A character that is not a mob leaves the camera and the status without a mob.
		player.SetTarget(npc, false);
		Host.Frame();
		Assert.Same(npc, target.TargetCharacter);
		Assert.Null(GameManager.Instance.CameraManager.AutoLookTarget);
		Assert.Null(GameManager.Instance.TargetStatusMob);
	}

	[Theory]
	[InlineData("dead")]
	[InlineData("untargetable")]
	[InlineData("not drawn")]
	public void ADroppedTargetGivesWayToTheNearestMobAsAssist(string reason)
	{
		var target = NewTargetWorld();
		player.SetTarget(nearMob, false);
		Host.Frame();
		if (reason == "dead") nearMob.m_Hp = 0;
		if (reason == "untargetable") nearMob.TargetCursor.enabled = false;
		if (reason == "not drawn")
		{
			nearMob.transform.Find("Model").gameObject.SetActive(false);
			nearMob.transform.Find("ModelLod").gameObject.SetActive(false);
		}
		Host.Frame();
		Assert.Null(player.TargetCharacter);
		Assert.Null(GameManager.Instance.CameraManager.AutoLookTarget);
		Assert.Null(GameManager.Instance.TargetStatusMob);
		Assert.Equal(eTargetMode.Assist, target.TargetMode);
		Assert.Same(farMob, player.AssistTargetCharacter);
		Assert.Same(farMob, TargetCursorManager.Target);
	}

	[Fact]
	public void AssistPicksTheNearestMobAndTheCursorFollowsIt()
	{
		var target = NewTargetWorld();
		target.Load();
		// With no explicit target, a frame after loading puts the manager in Assist mode on the
		// nearest mob.
		TestWorld.Run(() => TargetCursorManager.Cursor != null);
		Host.Frame();
		var cursor = TargetCursorManager.Cursor.transform;
		Assert.Equal(eTargetMode.Assist, target.TargetMode);
		Assert.Same(nearMob, target.TargetCharacter);

		// The cursor follows the mob's new position on the next frame.
		nearMob.transform.position = new Vector3(5, 0, -3);
		Host.Frame();
		Assert.Equal(new Vector3(5, 0, -3), cursor.position);
		Assert.True(cursor.gameObject.activeSelf);

		nearMob.m_Hp = 0;
		Host.Frame();
		Assert.Same(farMob, target.TargetCharacter);
		Assert.Equal(new Vector3(-10, 0, 0), cursor.position);

		// With no mob left alive, the mode is None, the assist is cleared and the cursor is
		// hidden.
		farMob.m_Hp = 0;
		Host.Frame();
		Assert.Equal(eTargetMode.None, target.TargetMode);
		Assert.Null(player.AssistTargetCharacter);
		Assert.False(cursor.gameObject.activeSelf);
	}

	[Fact]
	public void WithoutAutoTargetThereIsNoTarget()
	{
		var target = NewTargetWorld();
		// With auto target off, one frame leaves no mode and no assist, even though both mobs are
		// alive.
		CommonSettings.AutoTarget = false;
		Host.Frame();
		Assert.Equal(eTargetMode.None, target.TargetMode);
		Assert.Null(player.AssistTargetCharacter);
	}
}
