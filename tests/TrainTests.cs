/*
 * Drives the train scripts through button messages, the Horizontal axis and game time, reading the
 * four wheel-joint motor speeds. It also checks how the collision scripts end a run, which menu
 * they bring in, and the order of ads. Train builds the Engine with four joints and the car
 * script, with centerOfMass set to COM, before any message is sent. Engine.Hit delivers a
 * collision, and Engine.Run gives the delayed menus time to arrive.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrainTests : SceneTest
{
	[Fact]
	public void Car1ThrottleDrivesForwardAndTheEmergencyBrakeStopsIt()
	{
		// COM at y = -0.5 is expected to become the rigidbody's centre of mass.
		Place("COM", 0f, -0.5f);
		Train<Car1>();
		GameObject engine = Find("Engine");
		// With the throttle on and the axis at -1, after a second the torque is negative and the
		// train sound plays. All four motors share one speed between -900 and -400.
		engine.SendMessage("speedAction", 1);
		Engine.SetAxis("Horizontal", -1f);
		Engine.Run(1f);
		Assert.Equal(-0.5f, engine.rigidbody2D.centerOfMass.y);
		Assert.True(engine.rigidbody2D.totalTorque < 0f);
		Assert.True(Find("TrainSound").audio.isPlaying);
		Assert.Single(MotorSpeeds().Distinct());
		Assert.InRange(MotorSpeeds()[0], -900f, -400f);

		// The emergency brake brings every motor to 0.
		engine.SendMessage("emergencyBreak", 1);
		Engine.Run(1f);
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, MotorSpeeds());

		// The brake releases the throttle: letting go of the brake does not drive on.
		engine.SendMessage("emergencyBreak", 0);
		Engine.Run(1f);
		Assert.Equal(0f, MotorSpeeds()[0]);
	}

	[Fact]
	public void TrainStopsCoastsToRestRollsOnASlopeAndHoldsOnTheBrake()
	{
		Train<Car2>();
		GameObject engine = Find("Engine");
		engine.SendMessage("speedAction", 1);
		Engine.Run(1f);
		// train() stops the car, and the motors are at 0 a second later.
		engine.GetComponent<Car2>().train();
		Engine.Run(1f);
		Assert.Equal(0f, MotorSpeeds()[0]);

		engine.SendMessage("speedAction", 1);
		Engine.Run(1f);
		// After the throttle is released the speed is still negative a second on, and reaches 0
		// within 3 s more.
		engine.SendMessage("speedAction", 0);
		Engine.Run(1f);
		Assert.True(MotorSpeeds()[0] < 0f);
		Engine.Run(3f);
		Assert.Equal(0f, MotorSpeeds()[0]);

		engine.SendMessage("speedAction", 1);
		Engine.Run(1f);
		// Holding and then releasing the normal brake leaves the motors at 0.
		engine.SendMessage("normalBreakAction", 1);
		Engine.Run(1f);
		engine.SendMessage("normalBreakAction", 0);
		Engine.Run(1f);
		Assert.Equal(0f, MotorSpeeds()[0]);

		// Tilted 30 degrees at rest, the motors turn positive within half a second. The normal
		// brake then holds them at 0.
		engine.transform.localEulerAngles = new Vector3(0f, 0f, 30f);
		Engine.Run(0.5f);
		Assert.True(MotorSpeeds()[0] > 0f);
		engine.SendMessage("normalBreakAction", 1);
		Engine.Run(1f);
		Assert.Equal(0f, MotorSpeeds()[0]);
	}

	[Fact]
	public void CollisionScript1EndsTheRunOnAHazardAndShowsTheScoreAtTheFinish()
	{
		Engine.Load(1);
		Train<Car1>();
		Add<CollisionScript1>("Engine");
		Place("tk2dCamera0", 5f, 1f);
		Engine.Step();
		GameObject engine = Find("Engine");
		// The Barrior ends the run. By 0.5 s the game-over menu is at the camera's x = 5, the
		// Barrior is destroyed, and the four control buttons are disabled.
		Engine.Hit(engine, Find("Barrior"));
		Engine.Run(0.5f);
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal(5f, Position("Gameovermenu").x, 3);
		Assert.Null(Engine.Lookup("Barrior"));
		Assert.False(Button("Accelerator base") || Button("Emergency_button") || Button("breakButtonBG") || Button("HornbuttonPressed"));

		Game.check1 = Game.check2 = false;
		PlayerPrefs.SetFloat("score", 50f);
		Game.second = 45f;
		Find("redlight1").transform.localScale = Vector3.zero;
		// With redlight1 hidden, BoxCollider21 is a finish. It shows the time of 45 s as 00:45 and
		// the saved best of 50, and brings the score menu to x = 5. This second run end shows
		// Chartboost after the first AdMob.
		Engine.Hit(engine, Find("BoxCollider21"));
		Engine.Run(0.5f);
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal("00:45", Text("Timenumber"));
		Assert.Equal("50", Text("BestScore"));
		Assert.Equal(5f, Position("ScoreMenu").x, 3);
		Assert.Equal(new[] { "Ad: AdMob interstitial shown", "Ad: Chartboost interstitial shown" }, AdsShown());
	}

	[Fact]
	public void CollisionScript2CountsEachCoinOnceAndEndsTheRunOnARedSignal()
	{
		Engine.Load(4);
		Train<Car2>();
		Add<CollisionScript2>("Engine");
		Place("tk2dCamera0", 8f, 0f);
		Game.second = 30f;
		Engine.Step();
		GameObject engine = Find("Engine");
		GameObject coin = Find("coins");
		coin.AddComponent<CircleCollider2D>();
		GameObject otherCoin = new GameObject("coins");
		otherCoin.AddComponent<CircleCollider2D>();
		// Two objects are named coins. Three hits count each coin once, giving 2, and a counted
		// coin is scaled to 0.
		Engine.Hit(engine, coin);
		Engine.Hit(engine, otherCoin);
		Engine.Hit(engine, coin);
		Assert.Equal("2", Text("number1"));
		Assert.Equal(0f, coin.transform.localScale.x);
		Assert.True(Find("CoinSound").audio.isPlaying);

		// BoxCollider4 ends the run: the menu shows score 2 and time 00:30, and the Engine is
		// destroyed.
		Engine.Hit(engine, Find("BoxCollider4"));
		Engine.Run(0.5f);
		Assert.Equal("2", Text("GameoverScore"));
		Assert.Equal("00:30", Text("GameoverTime"));
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal(8f, Position("Gameovermenu").x, 3);
		Assert.Null(Engine.Lookup("Engine"));
		Assert.Equal(new[] { "Ad: AdMob interstitial shown" }, AdsShown());
	}

	[Fact]
	public void GameOversAlternateAdMobAndChartboostAcrossBothScripts()
	{
		Engine.Load(3);
		Train<Car1>();
		Add<CollisionScript1>("Front");
		Add<CollisionScript2>("Back");
		Engine.Step();
		// Game overs from both scripts follow one alternation: AdMob, Chartboost, AdMob.
		Engine.Hit(Find("Front"), Find("Boxcollider9"));
		Engine.Step();
		Engine.Hit(Find("Back"), Find("Barrior1"));
		Engine.Step();
		Engine.Hit(Find("Front"), Find("Boxcollider9"));
		Assert.Equal(new[] { "Ad: AdMob interstitial shown", "Ad: Chartboost interstitial shown", "Ad: AdMob interstitial shown" }, AdsShown());
	}

	[Fact]
	public void RedSignalEndsTheRunAndGreenLetsTheTrainPass()
	{
		Engine.Load(2);
		Train<Car1>();
		Add<CollisionScript1>("Engine");
		// With redlight12 hidden, the hit at BoxCollider8 ends nothing. Shown again, the same hit
		// ends the run, with the menu at x = 46.93.
		Find("redlight12").transform.localScale = Vector3.zero;
		Engine.Hit(Find("Engine"), Find("BoxCollider8"));
		Assert.False(Game.check1 || Game.check2);
		Find("redlight12").transform.localScale = Vector3.one;
		Engine.Hit(Find("Engine"), Find("BoxCollider8"));
		Engine.Run(0.5f);
		Assert.True(Game.check1 && Game.check2);
		Assert.Equal(46.93f, Position("Gameovermenu").x, 3);

		// CollisionScript2's finish signal: green shows the score menu, red the game-over menu.
		Game.check1 = Game.check2 = false;
		Engine.Load(3);
		Train<Car2>();
		Add<CollisionScript2>("Engine");
		Place("tk2dCamera0", 9f, 1f);
		PlayerPrefs.SetFloat("score3", 40f);
		Find("redlight123").transform.localScale = Vector3.zero;
		Engine.Hit(Find("Engine"), Find("BoxCollider7"));
		Engine.Run(0.5f);
		Assert.Equal(9f, Position("ScoreMenu").x, 3);
		Assert.Equal("40", Text("BestScore"));
		Assert.Equal(0f, Position("Gameovermenu").x);
		Find("redlight123").transform.localScale = Vector3.one;
		Engine.Hit(Find("Engine"), Find("BoxCollider7"));
		Engine.Run(0.5f);
		Assert.Equal(9f, Position("Gameovermenu").x, 3);
		Assert.Null(Engine.Lookup("Engine"));
	}

	[Fact]
	public void SignalsCycleBetweenRedAndGreen()
	{
		// Each signal starts red, as the scene holds it.
		Find("Greenlight1").transform.localScale = Vector3.zero;
		// TrafficSignals turns signal 1 green by 10 s and red again by 20 s.
		Add<TrafficSignals>("Signals");
		Engine.Run(10f);
		Assert.True(Green("1"));
		Engine.Run(10f);
		Assert.True(Red("1"));

		// The others drive the pairs redlight/Greenlight and redlight12/Greenlight12; traffic4 keeps
		// the second green for 5 s only.
		foreach (Type signals in new[] { typeof(TrafficSignals1), typeof(TrafficSignals2), typeof(traffic4) })
		{
			Engine.Reset();
			Find("Greenlight").transform.localScale = Find("Greenlight12").transform.localScale = Vector3.zero;
			// Each script turns both pairs green by 10 s and both red by 20 s. At 15 s only
			// traffic4's second pair is already red.
			Find("Signals").AddComponent(signals);
			Engine.Run(10f);
			Assert.True(Green("") && Green("12"));
			Engine.Run(5f);
			Assert.Equal(signals == typeof(traffic4), Red("12"));
			Engine.Run(5f);
			Assert.True(Red("") && Red("12"));
		}
	}

	[Fact]
	public void CameraFollowsTheEngineUntilTheRunEnds()
	{
		// The first step follows the engine to (12, 0.67, -10). The second step has check1 set
		// again and the engine at 20, yet leaves the camera at x = 12.
		Add<moveLeftRight1>("Follow").Cam = Find("tk2dCamera0").GetComponent<tk2dCamera>();
		Game.check1 = true;
		Place("Engine", 12f, -1f);
		Engine.Step();
		Assert.Equal(new Vector3(12f, 0.67f, -10f), Position("tk2dCamera0"));
		Game.check1 = true;
		Place("Engine", 20f, -1f);
		Engine.Step();
		Assert.Equal(12f, Position("tk2dCamera0").x);

		// In scene 4 the camera follows with no check1 set, and its y is 0 rather than 0.67.
		Engine.Load(4);
		Add<moveLeftRight1>("Follow").Cam = Find("tk2dCamera0").GetComponent<tk2dCamera>();
		Place("Engine", 7f, -1f);
		Engine.Step();
		Assert.Equal(new Vector3(7f, 0f, -10f), Position("tk2dCamera0"));
	}

	/// <summary>
	/// A light counts as green when its red sprite is scaled to 0 and its green to 1; Red checks
	/// the reverse.
	/// </summary>
	private static bool Green(string light) { return Scale("redlight" + light).x == 0f && Scale("Greenlight" + light).x == 1f; }

	private static bool Red(string light) { return Scale("redlight" + light).x == 1f && Scale("Greenlight" + light).x == 0f; }
}
