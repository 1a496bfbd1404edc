/*
 * Checks the looping effect scripts by adding each to its object, running game time in steps, and
 * sampling scale, position and rotation at set moments. It also checks the walker's back-and-forth
 * and its onGems message.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void LoopingEffectsMoveScaleAndTurnTheirObjects()
	{
		Add<Effect>("Effect");
		Place("Arrow", 0f, 2f);
		Add<FrontArrowEffect>("Arrow");
		IndicatorEffect indicator = Add<IndicatorEffect>("Indicator");
		indicator.xAxis = 1f;
		indicator.time = 1f;
		Add<MoveSample>("Sample");
		Add<ScaleBtnEffect>("Button");
		punchScale punch = Add<punchScale>("Punch");
		punch.x = punch.y = 0.5f;
		punch.time = 1f;
		Add<scaleAim>("Aim");
		Add<MoonRotation>("Moon");

		// Samples fall at cumulative times of 0.2, 0.3, 0.5, 0.6, 0.7 and 1.1 s from the start.
		Engine.Run(0.2f);
		Assert.Equal(0.98f, Scale("Effect").x, 3);
		Engine.Run(0.1f);
		Assert.Equal(2f, Position("Arrow").x, 3);
		Assert.NotEqual(1f, Scale("Punch").x);
		Engine.Run(0.2f);
		Assert.Equal(1.1f, Scale("Button").x, 3);
		Engine.Run(0.1f);
		Assert.Equal(0.98f, Scale("Effect").x, 3);
		Assert.Equal(0f, Position("Arrow").x, 3);
		Engine.Run(0.1f);
		Assert.Equal(1.1f, Scale("Aim").y, 3);
		Engine.Run(0.4f);
		Assert.Equal(1f, Position("Indicator").x, 3);
		Assert.Equal(1f, Position("Sample").x, 3);
		// By 1.1 s the one-shot punch of 1 s has settled back to scale 1.
		Assert.Equal(new Vector3(1f, 1f, 1f), Scale("Punch"));
		Assert.Equal(220f, Find("Moon").transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void WalkerGoesToAndFroAndHidesAGemOnItsMessage()
	{
		ToAndFro walker = Add<ToAndFro>("Walker");
		walker.xAxis = 2f;
		walker.time = 1f;
		// At 1.1 s the walker is at x = 2 and flipped, and one more second brings it back to 0.
		Engine.Run(1.1f);
		Assert.Equal(2f, Position("Walker").x, 3);
		Assert.True(Find("Walker").GetComponent<tk2dSprite>().FlipX);
		Engine.Run(1f);
		Assert.Equal(0f, Position("Walker").x, 3);

		// onGems with 3 hides gm3 by setting its alpha to 0.
		Find("Walker").SendMessage("onGems", 3);
		Assert.Equal(0f, Find("gm3").GetComponent<tk2dSprite>().color.a);
	}
}
