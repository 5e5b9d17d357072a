/*
 * Checks the EMICalculator screen: the EMI for monthly and quarterly rest, what Clear resets, and
 * the mark shown for an empty loan amount.
 */
using System;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace PreSale.Tests
{
	public class EMICalculatorTests
	{
		/// <summary>
		/// 100000 at 12% for 1 year: monthly r = 0.01, N = 12 gives 8884.88 -> 8885; quarterly
		/// r = 0.03, N = 4 gives 26902.7 a quarter, 8967.6 a month -> 8968. Clear keeps the rest option.
		/// </summary>
		[Fact]
		public void CalculateShowsTheEMIForEachRestOptionAndClearEmptiesTheFields()
		{
			using (ScreenHelper screen = new ScreenHelper("EMICalculator"))
			{
				UltraOptionSet rest = screen.Get<UltraOptionSet>("uoptnRest");
				// Monthly rest is the default option.
				Assert.Equal(0, rest.CheckedIndex);
				screen.Get<UltraNumericEditorEx>("unumLoanAmt").Value = 100000;
				screen.Get<UltraNumericEditorEx>("unumIntRate").Value = 12;
				screen.Get<UltraNumericEditorEx>("unumTerm").Value = 1;
				screen.Click("ubtnCalculate");
				// The EMI is shown rounded to whole rupees as a double, so 8884.88 becomes 8885.0.
				Assert.Equal(8885.0, screen.Get<UltraNumericEditorEx>("unumEMI").Value);

				rest.CheckedIndex = 1;
				screen.Click("ubtnCalculate");
				Assert.Equal(8968.0, screen.Get<UltraNumericEditorEx>("unumEMI").Value);

				screen.Click("ubtnclr");
				foreach (string name in new string[] { "unumLoanAmt", "unumIntRate", "unumTerm", "unumEMI" })
				{
					// Clear sets each editor to DBNull, which displays as 0, but leaves the rest
					// option as it was.
					Assert.Equal(DBNull.Value, screen.Get<UltraNumericEditorEx>(name).Value);
					Assert.Equal("0", screen.Get<UltraNumericEditorEx>(name).Text);
				}
				Assert.Equal(1, rest.CheckedIndex);
			}
		}

		[Fact]
		public void AnEmptyLoanAmountIsMarkedUntilItIsEdited()
		{
			using (ScreenHelper screen = new ScreenHelper("EMICalculator"))
			{
				UltraNumericEditorEx loan = screen.Get<UltraNumericEditorEx>("unumLoanAmt");
				ErrorProvider errors = screen.Get<ErrorProvider>("errorProvider");
				// The test empties Text rather than Value, as a user erasing the field would.
				loan.Text = "";
				screen.Get<UltraNumericEditorEx>("unumIntRate").Value = 12;
				screen.Get<UltraNumericEditorEx>("unumTerm").Value = 1;
				screen.Click("ubtnCalculate");
				Assert.Equal("Enter valid Loan Amount.", errors.GetError(loan));
				// A failed check moves focus to the loan field and leaves the EMI at 0, not
				// DBNull.
				Assert.Same(loan, screen.Screen.ActiveControl);
				Assert.Equal(0.0, screen.Get<UltraNumericEditorEx>("unumEMI").Value);

				loan.Text = "5";
				// The mark clears as soon as the field is edited, without another Calculate.
				Assert.Equal("", errors.GetError(loan));
			}
		}
	}
}
