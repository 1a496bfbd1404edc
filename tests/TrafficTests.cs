using UnityEngine;
using Xunit;

public class TrafficTests : SceneTest
{
	[Fact]
	public void TrafficSignalsTurnsGreenAfterTenSeconds()
	{
		Add<TrafficSignals>("Signals");
		Engine.Run(10f);
		Assert.Equal(0f, Scale("redlight1").x);
		Assert.Equal(1f, Scale("Greenlight1").x);
	}
}
