using Xunit;

// The quartic solver: its best solution is the smallest real root that is not negative.
public class SolverTests
{
	// t^4 - 15 t^2 - 16 = 0 has the real roots 4 and -4 (and i, -i); float rounding leaves the real ones a tiny
	// imaginary part
	[Fact]
	public void TheBestSolutionIsTheSmallestRealRootNotNegative()
	{
		Assert.Equal(4f, new CuadricSolver(1, 0, -15, 0, -16).getBestSolutionRealPart(), 3);
	}
}
