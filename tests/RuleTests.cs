/*
 * Xunit tests that drive the game scene through the GameTest helpers and check the resulting text,
 * positions, active objects and static GameController state. Most tests call NewGame or Start
 * first, set static GameController fields, then open a panel or click, touch or wait. They cover
 * manual damage text, manual layout and dragging, title panel stacking, dialogue branches and the
 * timing of a fight.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : GameTest
{
	/// <summary>
	/// Returns the world y of a named scene object, for the layout and drag checks.
	/// </summary>
	float Y(string name)
	{
		return scene.objects[name].transform.position.y;
	}

	[Theory]
	[InlineData(21, 11, 10, "40")]
	[InlineData(21, 11, 20, "0")]
	[InlineData(21, 51, 0, "0")]
	[InlineData(21, 1, 0, "999999")]
	[InlineData(44, 3200, 0, "1016600")]
	[InlineData(44, 4000, 3200, "11800")]
	[InlineData(44, 4000, 3400, "0")]
	[InlineData(44, 3000, 0, "999999")]
	public void ManualDamage(int monster, int attack, int defind, string damage)
	{
		NewGame();
		GameController.Attack = attack;
		GameController.Defind = defind;
		scene.Open("Book", true);
		// The damage text is compared as an exact string, so formatting changes break these cases.
		Assert.Equal(damage, Get<tk2dTextMesh>("T" + monster).text);
	}

	[Fact]
	public void ManualStacksInListOrderAndResetsOnClose()
	{
		NewGame();
		GameController.levelnumber = 3;
		scene.Open("Book", true);
		// On floor 3, entry M21 stays at 115 while M28 and M29 are placed lower.
		Assert.Equal(new[] { 115f, -525, -685 }, new[] { Y("M21"), Y("M28"), Y("M29") });
		scene.Open("Book", false);
		// Range(21, 24) covers M21 to M44, and closing must return every entry to 115 and
		// deactivate it.
		Assert.All(Enumerable.Range(21, 24), n => Assert.True(Y("M" + n) == 115 && !scene.objects["M" + n].activeSelf));
		GameController.levelnumber = 15;
		scene.Open("Book", true);
		Assert.DoesNotContain(Enumerable.Range(21, 24), n => Live("M" + n));
	}

	[Fact]
	public void ManualDragStopsAt0And840()
	{
		NewGame();
		scene.Open("Book", true);
		scene.Drag(100, 1500);
		// Dragging clamps the book's y to 840 one way and 0 the other.
		Assert.Equal(840, Y("Book"));
		scene.Drag(500, -1500);
		Assert.Equal(0, Y("Book"));
	}

	[Fact]
	public void TitlePanelsNeverOpenOverEachOther()
	{
		Start();
		Click("StartButton", "RestartButton");
		Assert.False(Live("RecordScene"));
		Click("nobutton", "RestartButton", "StartButton");
		Assert.False(Live("AttentionScene"));
		Click("Record1", "returnstartscene", "StartButton");
		Assert.True(Live("AttentionScene") && !Live("RecordScene"));
		PlayerPrefsX.SetBool("issave2", true);
		// keepPrefs keeps the issave2 flag so that the Record2 slot can load a game.
		Start(keepPrefs: true);
		Click("RestartButton", "Record2");
		Assert.True(SceneController.isrecord2 && Live("GameScene") && !scene.objects["RecordScene"].activeSelf);
	}

	[Theory]
	[InlineData("L2", 3, "", 0, "我：咦")]
	[InlineData("N1", 2, "NPC1Session1", 0, "老头：谢谢你啊")]
	[InlineData("N1", 2, "NPC1Session1", 1, "老头：一定要")]
	[InlineData("N1", 15, "NPC1Session3", 0, "和蔼的老头：我这里")]
	[InlineData("N1", 15, "NPC1Session3", 1, "和蔼的老头：要怎么")]
	[InlineData("N3", 2, "NPC3Session1", 0, "老头：谢谢你啊")]
	[InlineData("N3", 2, "NPC3Session1", 1, "老头：保护好")]
	[InlineData("N3", 15, "NPC3Session3", 0, "奸猾的老头：我这里")]
	[InlineData("N3", 15, "NPC3Session3", 1, "奸猾的老头：年轻人")]
	public void DialogueBranchesOnFloorAndStory(string dialogue, int floor, string flag, int value, string line)
	{
		NewGame();
		GameController.levelnumber = floor;
		// An empty flag skips the reflection write, which otherwise sets the named static story
		// field.
		if (flag != "") typeof(GameController).GetField(flag).SetValue(null, value);
		scene.Open(dialogue, true);
		Assert.StartsWith(line, Get<tk2dTextMesh>(dialogue).text);
	}

	[Fact]
	public void FightOnFloor21EndsWithoutMovement()
	{
		NewGame();
		GameController.levelnumber = 21;
		scene.Touch("Monster");
		scene.Wait(1.1f);
		// At 1.1 s the player can still move, and by 1.6 s movement is locked and LSButton4 is
		// shown.
		Assert.True(GameController.canmove);
		Assert.False(Live("LSButton4"));
		scene.Wait(0.5f);
		Assert.False(GameController.canmove);
		Assert.True(Live("LSButton4"));
	}
}
