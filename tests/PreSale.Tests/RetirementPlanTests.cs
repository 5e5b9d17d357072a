/*
 * Tests the RetirementPlan screen: its defaults, the investment needed for monthly, yearly and
 * single investment, and the checks that stop a preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace PreSale.Tests
{
	public class RetirementPlanTests
	{
		/// <summary>
		/// Fills every input the same way except present age and annual return, the two values the
		/// tests vary.
		/// </summary>
		private static void Fill(ScreenHelper screen, int presentAge, int annualReturn)
		{
			screen.Get<UltraTextBoxEx>("utxtCustName").Text = "Ravi";
			screen.Get<UltraNumericEditorEx>("unumPresentAge").Value = presentAge;
			screen.Get<UltraNumericEditorEx>("unumRetirementAge").Value = 60;
			screen.Get<UltraNumericEditorEx>("unumTodayIncome").Value = 300000;
			screen.Get<UltraNumericEditorEx>("unumInflationRate").Value = 6;
			screen.Get<UltraNumericEditorEx>("unumAnnualReturn").Value = annualReturn;
			screen.Get<UltraNumericEditorEx>("unumYearReq").Value = 20;
			screen.Get<UltraNumericEditorEx>("unumSIPYear").Value = 20;
		}

		/// <summary>
		/// Ravi: income at retirement 300000 * 1.06^31 = 1826430.19; monthly SIP for 20 years
		/// 6548.03 -> 6548, yearly 81072.48 -> 81072, single 678234.30 -> 678234 (worked out in
		/// RetirementPlanProcessTests).
		/// </summary>
		[Fact]
		public void PreviewShowsThePlanAndTheInstalmentNeeded()
		{
			using (ScreenHelper screen = new ScreenHelper("RetirementPlan"))
			{
				UltraComboEx frequency = screen.Get<UltraComboEx>("ucboFrequency");
				UltraOptionSet investmentType = screen.Get<UltraOptionSet>("uoptInvestmentType");
				Assert.Equal("SIP", investmentType.Value);
				Assert.Equal("Y", frequency.Value);
				// The frequency lookup lists its descriptions in this order, and Yearly is the
				// default.
				Assert.Equal("Monthly Quarterly Half Yearly Yearly", String.Join(" ", Array.ConvertAll(((DataTable)frequency.DataSource).Select(),
					row => row["LookUpDescription"])));

				Fill(screen, 30, 12);
				frequency.Value = "M";
				IReport report = screen.Preview();
				// The income needed at retirement is read from the screen and checked to two
				// decimals. The instalment itself comes from the report's ?InvestReq field.
				Assert.Equal(1826430.19, Convert.ToDouble(screen.Get<UltraNumericEditorEx>("unumIncomeReqAge").Value), 2);
				Assert.Equal(6548, report.ReportFieldDefinitions.Item("?InvestReq").Value);
				Assert.Contains("Retirement Plan", screen.ViewerText());

				frequency.Value = "Y";
				// Changing the frequency and previewing again produces a new report with the
				// yearly figure.
				Assert.Equal(81072, screen.Preview().ReportFieldDefinitions.Item("?InvestReq").Value);

				investmentType.Value = "Single";
				// Choosing Single changes the group box height to 272, and the test pins that
				// layout.
				Assert.Equal(272, screen.Get<UltraGroupBox>("ugrpbxRetirementPlan").Height);
				Assert.Equal(678234, screen.Preview().ReportFieldDefinitions.Item("?InvestReq").Value);
			}
		}

		[Fact]
		public void PreviewMarksAnAgeUnder18AndAReturnNotAboveInflationAndOpensNoViewer()
		{
			using (ScreenHelper screen = new ScreenHelper("RetirementPlan"))
			{
				ErrorProvider errors = screen.Get<ErrorProvider>("errorProvider");
				Fill(screen, 17, 12);
				screen.Preview();
				// An age of 17 is below the 18 minimum. Fill sets every field again before the
				// next case.
				Assert.Equal("Present Age should not be less than 18", errors.GetError(screen.Get<Control>("unumPresentAge")));

				Fill(screen, 30, 5);
				screen.Preview();
				// A 5% return against 6% inflation marks the return label, not the editor, and no
				// viewer opens in either case.
				Assert.Equal("Annual return should not be less than Inflation rate.", errors.GetError(screen.Get<Control>("ulblReturnPercent")));
				Assert.Equal("", screen.ViewerText());
			}
		}
	}
}
