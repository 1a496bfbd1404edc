/*
 * Checks the main menu and level selection. Button messages are sent with SendMessage, scene loads
 * are read after Engine.Step, and ads and store links are read from the captured console output.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuLoopsTheTitleAndAnswersItsButtons()
	{
		// Each main button carries a ScaleBtnEffect, so the test can see Go switch it off.
		foreach (string button in new[] { "Go_Button", "Rateus_Button", "Moregames_Button" })
			Add<ScaleBtnEffect>(button);
		Add<Main_Menu>("Menu");
		// togleAds starts at 3 and is back to 0 after a second of the menu.
		Game.togleAds = 3;
		Engine.Run(1f);
		Assert.Equal(0, Game.togleAds);
		Assert.NotEqual(0f, Find("Train").transform.localEulerAngles.z);
		Assert.Equal(50, Find("TrainSmoke").renderer.sortingOrder);

		// Go disables the three main buttons and the Rateus effect and brings the instructions box
		// down to y ≈ -0.514 within 1.5 s.
		Find("Menu").SendMessage("Go_ButtonBtnAction");
		Engine.Run(1.5f);
		Assert.False(Button("Go_Button") || Button("Rateus_Button") || Button("Moregames_Button"));
		Assert.False(Find("Rateus_Button").GetComponent<ScaleBtnEffect>().enabled);
		Assert.Equal(-0.5137367f, Position("InstructionsBox").y, 4);

		Find("Menu").SendMessage("Rateus_ButtonBtnAction");
		Find("Menu").SendMessage("Moregames_ButtonBtnAction");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", Output);

		// Cross disables itself and loads the scene named Levelselection.
		Find("Menu").SendMessage("CrossbuttonBtnAction");
		Assert.False(Button("Crossbutton"));
		Engine.Step();
		Assert.Equal("Levelselection", Application.loadedLevelName);

		Game.check2 = true;
		// Level1 from the menu clears check2 and loads scene 1.
		Add<Main_Menu>("Menu").gameObject.SendMessage("Level1_ButtonBtnAction");
		Engine.Step();
		Assert.False(Game.check2);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectOpensLevelsFromSavedProgress()
	{
		// With no saved progress only Level1 is open and Lock1 is shown, and one AdMob
		// interstitial is shown.
		Add<Levelselection>("Select");
		Engine.Step();
		Assert.True(Button("Level1_Button"));
		Assert.False(Button("Level2_Button") || Button("Level3_Button") || Button("Level4_Button"));
		Assert.Equal(1f, Scale("Lock1").x);
		Assert.Equal(new[] { "Ad: AdMob interstitial shown" }, AdsShown());

		Engine.Load(5);
		// A level2Unlock of 40 opens levels 2 and 3 but not 4, and hides Lock1 and Lock2 only.
		PlayerPrefs.SetFloat("level2Unlock", 40f);
		Add<Levelselection>("Select");
		Engine.Step();
		Assert.True(Button("Level2_Button") && Button("Level3_Button"));
		Assert.False(Button("Level4_Button"));
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { Scale("Lock1").x, Scale("Lock2").x, Scale("Lock3").x });

		Game.check2 = true;
		Find("Select").SendMessage("Level3_ButtonBtnAction");
		Engine.Step();
		Assert.False(Game.check2);
		Assert.Equal(3, Application.loadedLevel);

		Add<Levelselection>("Select").gameObject.SendMessage("Home_buttonBtnAction");
		Engine.Step();
		Assert.Equal(0, Application.loadedLevel);
	}
}
