/*
 * Runs each level script through game time and checks its score text, best-score and unlock
 * preferences, clock text, game-over timing and button messages. Level scripts go on the Level
 * object, Engine.Run advances time, and SendMessage delivers the button messages directly.
 * Requested scene loads are read after the next Engine.Step.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void Level1ScoresUnlocksLevel2AndEndsAtSeventySeconds()
	{
		// The camera is put at (4, 1), where the game-over menu is later expected to appear.
		Place("tk2dCamera0", 4f, 1f);
		Add<Level1>("Level");
		// At 45 s Level1 shows 50 with two of three stars and saves 50 as score and 30 as
		// level1Unlock.
		Engine.Run(45f);
		Assert.Equal(new[] { 1f, 1f, 0f }, new[] { Scale("GoldenStar").x, Scale("GoldenStar1").x, Scale("GoldenStar2").x });
		Assert.Equal("50", Text("Scorenumber"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("score"));
		Assert.Equal(30f, PlayerPrefs.GetFloat("level1Unlock"));
		Assert.Equal("00:45", Text("Number"));

		// With level1Unlock saved, level selection enables Level2 and hides Lock1.
		Add<Levelselection>("Select");
		Engine.Step();
		Assert.True(Button("Level2_Button"));
		Assert.Equal(0f, Scale("Lock1").x);

		// By 70 s the run is over (check1 and check2). Two seconds later the menu sits at the
		// camera's x = 4, and the clock is held at 70 with blank text.
		Engine.Run(25f);
		Assert.True(Game.check1 && Game.check2);
		Engine.Run(2f);
		Assert.Equal(4f, Position("Gameovermenu").x, 3);
		Assert.Equal(70f, Find("Level").GetComponent<Level1>().restSeconds);
		Assert.Equal("", Text("Number"));

		// Replay reloads scene 1 and clears check2.
		Find("Level").SendMessage("Replay_buttonBtnAction");
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Game.check2);
	}

	[Fact]
	public void Level2ScoresAndThePandaTapClearsItsCollider()
	{
		// score1 reads 80 although the text shows 50: the higher score reached earlier in the run
		// is kept, as BestScoreIsRaisedAndNeverLowered traces.
		Add<Level2>("Level");
		Engine.Run(45f);
		Assert.Equal("50", Text("Scorenumber"));
		Assert.Equal(80f, PlayerPrefs.GetFloat("score1"));
		Assert.Equal(40f, PlayerPrefs.GetFloat("level2Unlock"));
		Assert.Equal("00:45", Text("Number"));

		// PandaBtnAction stops the panda's animation at once. By 1.8 s the panda is scaled to 0,
		// its collider is off and the killing particles play.
		Find("Level").SendMessage("PandaBtnAction");
		Assert.False(Find("Panda").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Run(1.8f);
		Assert.Equal(0f, Scale("Panda").x);
		Assert.False(Find("BoxCollider3").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Find("KillingParticles3").particleSystem.isPlaying);

		// Next loads scene 5.
		Find("Level").SendMessage("Next_ButtonBtnAction");
		Engine.Step();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Level3ScoresEndsAtEightySecondsAndTheAnimalTapClearsIt()
	{
		// At 20 s Level3 shows 40 and saves 40 as score3 and 60 as level3Unlock.
		Add<Level3>("Level");
		Engine.Run(20f);
		Assert.Equal("40", Text("Scorenumber"));
		Assert.Equal(40f, PlayerPrefs.GetFloat("score3"));
		Assert.Equal(60f, PlayerPrefs.GetFloat("level3Unlock"));

		// At 20 + 59 = 79 s the run goes on; at 80 s it ends, and score3 has risen to 50.
		Engine.Run(59f);
		Assert.False(Game.check2);
		Engine.Run(1f);
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal(50f, PlayerPrefs.GetFloat("score3"));

		Find("Level").SendMessage("AnimalBtnAction");
		Engine.Run(1.8f);
		Assert.Equal(0f, Scale("Animal").x);
		Assert.False(Find("BoxCollider10").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Find("KillingParticles3").particleSystem.isPlaying);
	}

	[Fact]
	public void Level4LeapfrogsTheBackgroundsBlinksTheBubblesAndCounts()
	{
		// Three backgrounds 10 units apart. BG gets 50 children and BG4 gets 31, named
		// parent/index.
		Place("BG", 0f, 0f);
		Place("BG2", 10f, 0f);
		Place("BG4", 20f, 0f);
		Children("BG", 50);
		Children("BG4", 31);
		Add<Level4>("Level");
		// The bubbles are hidden at 1 s and shown again at 2 s, and the clock reads 00:05 at 5 s.
		Engine.Run(1f);
		Assert.Equal(0f, Scale("Bubles1").x);
		Engine.Run(1f);
		Assert.Equal(1f, Scale("Bubles1").x);
		Engine.Run(3f);
		Assert.Equal("00:05", Text("Number"));

		// With BG's child 7 and the Lion hidden, the camera moves to 60, past all three
		// backgrounds. Each moves ahead by 57.38 (0 to 57.38, 10 to 67.38, 20 to 77.38), and the
		// hidden objects return to scale 1.
		Find("BG").transform.GetChild(7).localScale = Vector3.zero;
		Find("Lion").transform.localScale = Vector3.zero;
		Place("tk2dCamera0", 60f, 0f);
		Engine.Step();
		Assert.Equal(57.38f, Position("BG").x, 3);
		Assert.Equal(67.38f, Position("BG2").x, 3);
		Assert.Equal(77.38f, Position("BG4").x, 3);
		Assert.Equal(1f, Find("BG").transform.GetChild(7).localScale.x);
		Assert.Equal(1f, Scale("Lion").x);

		// Past BG4 again, but not yet past the BG that jumped ahead: BG wraps once, and a tapped Lion stays down.
		Place("tk2dCamera0", 80f, 0f);
		// BG moves another 57.38, from 57.38 to 114.76. The Lion, once tapped, stays at scale 0
		// with its collider off.
		Find("Level").SendMessage("LionBtnAction");
		Engine.Run(2f);
		Assert.Equal(114.76f, Position("BG").x, 3);
		Assert.Equal(0f, Scale("Lion").x);
		Assert.False(Find("Boxcollider2").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Find("KillingParticles4").particleSystem.isPlaying);

		// Home loads scene 0.
		Find("Level").SendMessage("Home_buttonBtnAction");
		Engine.Step();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BestScoreIsRaisedAndNeverLowered()
	{
		// The saved best of 80 is kept while Level1 reads 30 at 10 s and 50 at 40 s, and
		// level1Unlock stays 0 at 10 s.
		PlayerPrefs.SetFloat("score", 80f);
		Add<Level1>("Level");
		Engine.Run(10f);
		Assert.Equal("30", Text("Scorenumber"));
		Assert.Equal(80f, PlayerPrefs.GetFloat("score"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("level1Unlock"));
		Engine.Run(30f);
		Assert.Equal("50", Text("Scorenumber"));
		Assert.Equal(80f, PlayerPrefs.GetFloat("score"));

		// Level2 starts from a lower best of 20. Its 80 at 10 s raises score1 to 80, and the later
		// 30 and 50 leave it there.
		Engine.Reset();
		PlayerPrefs.SetFloat("score1", 20f);
		Add<Level2>("Level");
		Engine.Run(10f);
		Assert.Equal("80", Text("Scorenumber"));
		Assert.Equal(80f, PlayerPrefs.GetFloat("score1"));
		Engine.Run(15f);
		Assert.Equal("30", Text("Scorenumber"));
		Engine.Run(15f);
		Assert.Equal("50", Text("Scorenumber"));
		Assert.Equal(80f, PlayerPrefs.GetFloat("score1"));
	}

	[Fact]
	public void Level2GameOverAtSeventySecondsStopsTheClockUntilReplay()
	{
		// At 69 s the run goes on and "One Minute Left" has been printed. At 70 s it ends with the
		// clock at 01:10; three seconds later the clock is held at 70 and blank.
		Place("tk2dCamera0", 4f, 1f);
		Add<Level2>("Level");
		Engine.Run(69f);
		Assert.False(Game.check2);
		Assert.Contains("One Minute Left", Output);
		Engine.Run(1f);
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal("01:10", Text("Number"));
		Engine.Run(3f);
		Assert.Equal(70f, Find("Level").GetComponent<Level2>().restSeconds);
		Assert.Equal("", Text("Number"));
		Assert.Equal(4f, Position("Gameovermenu").x, 3);

		// Replay reloads scene 2 and clears check2.
		Find("Level").SendMessage("Replay_buttonBtnAction");
		Engine.Step();
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Game.check2);
	}

	[Fact]
	public void Level4ReloadsWhenTheEngineFallsBelowMinusThree()
	{
		Engine.Load(4);
		Add<Level4>("Level");
		// With the Engine at y = -2.9 the level stays. At -3.1 the Level object is gone and scene
		// 4 is loaded again.
		Place("Engine", 5f, -2.9f);
		Engine.Step();
		Assert.NotNull(Engine.Lookup("Level"));
		Place("Engine", 5f, -3.1f);
		Engine.Step();
		Assert.Null(Engine.Lookup("Level"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void TheLionTapMovesTheLionAndLeavesThePanda()
	{
		// For both Level2 and Level3, LionBtnAction moves the Lion to x ≈ -0.19 and leaves the
		// Panda at (3, 2).
		foreach (System.Type level in new[] { typeof(Level2), typeof(Level3) })
		{
			Engine.Reset();
			Place("Panda", 3f, 2f);
			Find("Level").AddComponent(level).gameObject.SendMessage("LionBtnAction");
			Assert.Equal(new Vector3(3f, 2f, 0f), Position("Panda"));
			Assert.Equal(-0.190733f, Position("Lion").x, 5);
		}
	}

	/// <summary>
	/// Puts the objects named parent/0 to parent/(count - 1) under parent, giving Level4 the
	/// children it indexes, such as BG's child 7.
	/// </summary>
	private static void Children(string parent, int count)
	{
		for (int i = 0; i < count; i++)
			Find(parent + "/" + i).transform.parent = Find(parent).transform;
	}
}
