using UnityEngine;
using Xunit;

// The rules that the jobs rest on, played through the example.
public class Rules {
	public Rules() {
		Game.Start();
		Run("wait 2.1", "click farm_btn", "wait 1", "click cow", "click fun_btn");
	}
	static void Run(params string[] lines) {
		foreach (string line in lines) Game.Command(line);
	}
	static GameObject Find(string name) => GameObject.Find(name);
	static Animal Animal => (Animal)Find("Main Camera").GetComponent(typeof(Animal));
	static void Place(int piece, int slot) {
		Vector3 p = Find("slot_" + slot).transform.position;
		Run($"drag piece_{piece} {p.x} {p.y}");
	}

	[Fact]
	public void NoWinUntilEveryFlagIsSet() {
		for (int index = 0; index < 3; index++) Place(index, index);
		Run("wait 0.5");
		Assert.Equal(3, Animal.ok_Num);
		Assert.False(Animal.winF);
		Assert.Null(Find("win"));
	}

	[Fact]
	public void NextWrapsToTheFirstAnimalAfterTheFifth() {
		for (int round = 0; round < 5; round++) {
			for (int index = 0; index < 4; index++) Place(index, index);
			Run("wait 0.1", "click next_btn");
		}
		Assert.Equal(0, Animal.nowNum);
		Assert.Equal("cow", Animal.nowAnimal);
		Assert.NotNull(Find("cow_pic"));
	}

	[Fact]
	public void PieceOnAnotherSlotIsBounced() {
		Place(0, 1);
		Assert.InRange(Find("piece_0").transform.position.x, 2, 5);
		Assert.DoesNotContain(true, Animal.B_arr);
	}

	[Fact]
	public void PieceDraggedOutOfItsSlotLosesItsFlag() {
		Place(0, 0);
		Assert.True(Animal.B_arr[0]);
		Run("drag piece_0 0 3");
		Assert.False(Animal.B_arr[0]);
	}

	[Fact]
	public void EscapeWhilePlayingAsksAndYesLeaves() {
		Run("key Escape");
		Assert.NotNull(Find("puzzle_2x2(Clone)"));
		Run("click No_btn");
		Assert.Null(Find("OutScene"));
		Run("key Escape", "click Yes_btn");
		Assert.Null(Find("puzzle_2x2(Clone)"));
		Assert.NotNull(Find("farm_btn"));
	}

	[Fact]
	public void EscapeNeverClosesThePausePanel() {
		Run("click pause_btn", "key Escape", "key Escape", "wait 1");
		Assert.NotNull(Find("pause_bg"));
		Assert.False(((pause_Move)Find("pause_btn").GetComponent(typeof(pause_Move))).Direction);
	}
}
