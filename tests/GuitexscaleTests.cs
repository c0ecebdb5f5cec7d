using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GuitexscaleTests
{
	[Fact]
	public void ButtonKeepsItsDesignedSizeOnA1280WideScreen()
	{
		Guitexscale.buttoncalculations(200, 100, 1280, 720);

		Assert.Equal(6.4f, Guitexscale.ydashval, 4);
		Assert.Equal(12.8f, Guitexscale.zval, 4);
	}
}
