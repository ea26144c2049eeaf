/*
 * Plays the example game through the same typed commands a user would give, then checks three
 * things: what reached the console, which objects Find still sees, and the fields of the Animal
 * script on the camera. xUnit builds a new instance for every test, so each test begins at the
 * opening level with empty output and no saved prefs. Tests run one at a time because the host,
 * the console and the prefs file are shared by all of them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/JOBS.md, then the rules that the jobs rest on, played through the example.
public class Jobs {
	readonly StringWriter output = new StringWriter();

	public Jobs() {
		// Output is captured before the game starts, so even the first level load lands in this
		// writer.
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Game.Start();
	}
	void Run(params string[] lines) {
		foreach (string line in lines) Game.Command(line);
	}
	/// <summary>
	/// Counts the lines written since this test began that equal the text once trimmed, so each
	/// printed event adds one.
	/// </summary>
	int Count(string line) => output.ToString().Split('\n').Count(l => l.Trim() == line);
	static GameObject Find(string name) => GameObject.Find(name);
	static T Script<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));
	static Animal Animal => Script<Animal>("Main Camera");
	/// <summary>
	/// The opening hands over to the menu after 2.1 seconds, which is 105 frames at 0.02 s, as the
	/// first test shows.
	/// </summary>
	void Menu() => Run("wait 2.1");
	void Farm() {
		Menu();
		// A world loads a second after its button is clicked; the click's own two frames plus the
		// fifty waited pass that point.
		Run("click farm_btn", "wait 1");
	}
	void Play(string difficulty = "fun_btn") {
		Farm();
		Run("click cow", "click " + difficulty);
	}
	void Place(int piece, int slot) {
		Vector3 p = Find("slot_" + slot).transform.position;
		Run($"drag piece_{piece} {p.x} {p.y}");
	}
	void Win() {
		// Places piece i on slot i for every flag, then lets five frames pass.
		for (int index = 0; index < Animal.B_arr.Length; index++) Place(index, index);
		Run("wait 0.1");
	}

	[Fact]
	public void OpeningLogoStaysASecondFadesThenLoadsMain() {
		// Start has already run one frame, so 51 frames have now passed and the logo is still
		// opaque. By 2.1 seconds the logo is gone and Main has loaded once.
		Run("wait 1");
		Assert.Equal(1, Script<Renderer>("logo").material.color.a);
		Run("wait 0.5");
		Assert.InRange(Script<Renderer>("logo").material.color.a, 0.01f, 0.99f);
		Run("wait 0.6");
		Assert.Null(Find("logo"));
		Assert.Equal(1, Count("level loaded: Main"));
	}

	[Theory]
	[InlineData("farm_btn", "Farm")]
	[InlineData("ocean_btn", "Ocean")]
	[InlineData("wild_btn", "Wild")]
	public void WorldButtonLoadsItsWorldASecondLater(string button, string world) {
		Menu();
		// 0.9 seconds plus the click's two frames makes 47 frames, short of the load; 0.2 seconds
		// more crosses it.
		Run("click " + button, "wait 0.9");
		Assert.Equal(0, Count("level loaded: " + world));
		Run("wait 0.2");
		Assert.Equal(1, Count("level loaded: " + world));
	}

	[Fact]
	public void ButtonsSoundShrinkAndSpawnTheirHit() {
		Menu();
		Run("click ocean_btn");
		Assert.Equal(0.85f, Find("ocean_btn").transform.localScale.x);
		Assert.NotNull(Find("hit(Clone)"));
		Run("wait 0.1");
		Assert.Equal(1, Find("ocean_btn").transform.localScale.x);
		Run("wait 0.5");
		Assert.Null(Find("hit(Clone)"));
		// Host.Mouse is called with no frame in between, so the scale change comes from the press
		// and release handlers alone. The two btn_Sound lines are one per button.
		Host.Mouse(Find("rate_btn"), true);
		Assert.Equal(0.85f, Find("rate_btn").transform.localScale.x);
		Host.Mouse(Find("rate_btn"), false);
		Assert.Equal(1, Find("rate_btn").transform.localScale.x);
		Assert.Equal(2, Count("sound: btn_Sound"));
	}

	[Fact]
	public void RateAndFollowOpenTheirAddresses() {
		Menu();
		Run("click rate_btn", "click fb_btn");
		Assert.Equal(1, Count("URL opened: http://play.google.com/store/apps/details?id=com.quatevia.Animal_Puzzle"));
		Assert.Equal(1, Count("URL opened: http://www.facebook.com/quatevia"));
	}

	[Fact]
	public void EscapeAsksBeforeQuitting() {
		Menu();
		Assert.Null(Find("OutGame"));
		Run("key Escape");
		Assert.NotNull(Find("OutGame"));
		Run("click No_btn");
		Assert.Null(Find("OutGame"));
		Run("key Escape", "click Yes_btn");
		Assert.Equal(1, Count("Quit"));
	}

	[Fact]
	public void SpecialNoticeStaysHiddenOnceClicked() {
		Menu();
		Run("click special_btn");
		Assert.Null(Find("special"));
		Run("click farm_btn", "wait 1", "click back_btn");
		Assert.Equal(2, Count("level loaded: Main"));
		Assert.Null(Find("special"));
		// Starting again plays a fresh run in which only the prefs file carries over.
		Game.Start();
		Menu();
		Assert.Null(Find("special"));
	}

	[Fact]
	public void BackgroundTileWrapsBeyondItsPartner() {
		Menu();
		Run("wait 4");
		// The gap starts at -19; a value near +19 means bg1 has been moved beyond bg2.
		float gap = Find("bg1").transform.position.x - Find("bg2").transform.position.x;
		Assert.InRange(gap, 18.9f, 19.2f);
	}

	[Fact]
	public void OnlyTheCurrentAnimalIsShown() {
		Play();
		Assert.NotNull(Find("cow"));
		Assert.Null(Find("pig"));
		Assert.NotNull(Find("cow_pic"));
		Assert.Null(Find("pig_pic"));
		Assert.Equal("cow", Script<Renderer>("piece_3").material.mainTexture.name);
	}

	[Fact]
	public void VoiceAndSoundFollowTheAnimal() {
		Play();
		Run("click voice_btn", "click sound_btn");
		Assert.Equal(1, Count("sound: cow_voice"));
		Assert.Equal(1, Count("sound: cow_sound"));
		Assert.NotNull(Find("sound_icon"));
		// pig, the second animal, has no sound clip, so after Next its sound icon is gone.
		Win();
		Run("click next_btn", "click voice_btn");
		Assert.Equal(1, Count("sound: pig_voice"));
		Assert.Null(Find("sound_icon"));
	}

	[Fact]
	public void ClickingAnAnimalOpensTheDifficultyPanel() {
		Farm();
		Assert.Null(Find("D_UI"));
		Run("click cow");
		Assert.Equal("cow", Animal.nowAnimal);
		Assert.NotNull(Find("D_UI"));
		Run("click close_btn");
		Assert.Null(Find("D_UI"));
	}

	[Theory]
	[InlineData("fun_btn", 2)]
	[InlineData("easy_btn", 3)]
	[InlineData("normal_btn", 4)]
	public void DifficultyBuildsItsPuzzleWithPiecesScattered(string button, int n) {
		Play(button);
		Assert.Null(Find("D_UI"));
		Assert.True(Animal.playing);
		Assert.Equal(n * n, Animal.B_arr.Length);
		Assert.NotNull(Find($"puzzle_{n}x{n}(Clone)"));
		for (int index = 0; index < n * n; index++) {
			Vector3 p = Find("piece_" + index).transform.position;
			// Scattered pieces land in a box to the right of the slots, which all lie between x -4
			// and -1.
			Assert.InRange(p.x, 2, 5);
			Assert.InRange(p.y, -2, 1);
		}
	}

	[Fact]
	public void PieceDroppedOnItsSlotSnaps() {
		Play();
		// (-2.2, 0.1) is within half a unit of slot_2 at (-2, 0) on both axes, so the piece
		// overlaps that slot and snaps to its exact centre.
		Run("drag piece_2 -2.2 0.1");
		Assert.Equal("(-2.00, 0.00, 0.00)", Find("piece_2").transform.position.ToString());
		Assert.True(Animal.B_arr[2]);
		Assert.Equal(1, Count("sound: snap_Sound"));
		Assert.NotNull(Find("particle(Clone)"));
	}

	[Fact]
	public void FullBoardWinsOnce() {
		Play();
		Win();
		Run("wait 0.5");
		Assert.True(Animal.winF);
		Assert.NotNull(Find("win"));
		Assert.Null(Find("Puzzle"));
		Assert.Equal(1, Count("sound: success_Sound"));
	}

	[Fact]
	public void NextMovesToTheNextAnimalAndClearsTheBoard() {
		Play();
		Win();
		Run("click next_btn");
		Assert.Equal(1, Animal.nowNum);
		Assert.Equal("pig", Animal.nowAnimal);
		Assert.NotNull(Find("pig_pic"));
		Assert.Null(Find("cow_pic"));
		Assert.Null(Find("win"));
		Assert.DoesNotContain(true, Animal.B_arr);
		Assert.InRange(Find("piece_0").transform.position.x, 2, 5);
	}

	[Fact]
	public void ResetScattersThePiecesAndClearsTheFlags() {
		Play();
		Place(0, 0);
		Run("click reset_btn");
		Assert.InRange(Find("piece_0").transform.position.x, 2, 5);
		Assert.DoesNotContain(true, Animal.B_arr);
		Assert.Equal(0, Animal.ok_Num);
	}

	[Fact]
	public void BackToTheAnimalsRemovesThePuzzle() {
		Play();
		Place(0, 0);
		Run("click back_scene_btn");
		Assert.Null(Find("puzzle_2x2(Clone)"));
		Assert.False(Animal.playing);
		Assert.False(Animal.winF);
		Assert.DoesNotContain(true, Animal.B_arr);
	}

	[Fact]
	public void BackButtonAndEscapeReturnToTheMenu() {
		Farm();
		Run("click back_btn");
		Assert.Equal(2, Count("level loaded: Main"));
		Run("click farm_btn", "wait 1", "key Escape");
		Assert.Equal(3, Count("level loaded: Main"));
	}

	[Fact]
	public void PausePanelSlidesInAndOut() {
		Farm();
		// The line has been printed once by the time the world is up, and its number is Screen's
		// fixed width.
		Assert.Equal(1, Count("ScreenW:1920"));
		Run("click pause_btn", "wait 2");
		Assert.NotNull(Find("pause_bg"));
		Assert.InRange(Find("pause_panel").transform.position.x, 6.39f, 6.42f);
		Run("click pause_btn", "wait 2");
		Assert.Null(Find("pause_bg"));
		Assert.InRange(Find("pause_panel").transform.position.x, 10.8f, 10.9f);
	}

	// The rules that the jobs rest on.

	[Fact]
	public void NoWinUntilEveryFlagIsSet() {
		Play();
		// Three of the four flags of the 2 by 2 board are set; ok_Num counts them, but there is no
		// win.
		for (int index = 0; index < 3; index++) Place(index, index);
		Run("wait 0.5");
		Assert.Equal(3, Animal.ok_Num);
		Assert.False(Animal.winF);
		Assert.Null(Find("win"));
	}

	[Fact]
	public void NextWrapsToTheFirstAnimalAfterTheFifth() {
		Play();
		// Five wins, each followed by Next, wrap from the last animal back to the first.
		for (int round = 0; round < Animal.Animal_arr.Length; round++) {
			Win();
			Run("click next_btn");
		}
		Assert.Equal(0, Animal.nowNum);
		Assert.Equal("cow", Animal.nowAnimal);
		Assert.NotNull(Find("cow_pic"));
	}

	[Fact]
	public void PieceOnAnotherSlotIsBounced() {
		Play();
		Place(0, 1);
		Assert.InRange(Find("piece_0").transform.position.x, 2, 5);
		Assert.DoesNotContain(true, Animal.B_arr);
	}

	[Fact]
	public void PieceDraggedOutOfItsSlotLosesItsFlag() {
		Play();
		Place(0, 0);
		Assert.True(Animal.B_arr[0]);
		// (0, 3) is two units above the top slot row at y 1, so the piece overlaps no slot.
		Run("drag piece_0 0 3");
		Assert.False(Animal.B_arr[0]);
	}

	[Fact]
	public void EscapeWhilePlayingAsksAndYesLeaves() {
		Play();
		Run("key Escape");
		// Escape while playing shows the leave panel but keeps the board. Yes then goes to the
		// menu, where farm_btn lives.
		Assert.NotNull(Find("puzzle_2x2(Clone)"));
		Run("click No_btn");
		Assert.Null(Find("OutScene"));
		Run("key Escape", "click Yes_btn");
		Assert.Null(Find("puzzle_2x2(Clone)"));
		Assert.NotNull(Find("farm_btn"));
	}

	[Fact]
	public void EscapeNeverClosesThePausePanel() {
		Play();
		Run("click pause_btn", "key Escape", "key Escape", "wait 1");
		Assert.NotNull(Find("pause_bg"));
		Assert.False(((pause_Move)Find("pause_btn").GetComponent(typeof(pause_Move))).Direction);
	}
}
