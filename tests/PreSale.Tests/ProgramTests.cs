/*
 * Main returns exit code 1 both with no arguments and with an unrecognised screen name.
 */
using Bralerio.Windows.Forms.VMGold.MF;
using Xunit;

namespace PreSale.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void AStartWithoutAKnownScreenFails()
		{
			Assert.Equal(1, Program.Main(new string[0]));
			Assert.Equal(1, Program.Main(new string[] { "LoanCalculator" }));
		}
	}
}
