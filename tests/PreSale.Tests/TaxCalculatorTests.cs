/*
 * Tests the TaxCalculator screen end to end: it fills the form, previews, and reads the
 * TaxComputation rows and the viewer text. It then checks that a missing name or gross salary
 * blocks the preview.
 */
using System.Data;
using System.Windows.Forms;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace PreSale.Tests
{
	public class TaxCalculatorTests
	{
		/// <summary>
		/// gross is an object so that a case can pass DBNull for an empty amount. The other amounts
		/// stay fixed, giving rent of 150000 against basic of 240000.
		/// </summary>
		private static void Fill(ScreenHelper screen, string name, object gross)
		{
			screen.Get<UltraTextBoxEx>("utxtName").Text = name;
			screen.Get<UltraNumericEditorEx>("unumGrossSalary").Value = gross;
			screen.Get<UltraNumericEditorEx>("unumBasicSalary").Value = 240000;
			screen.Get<UltraNumericEditorEx>("unumOtherIncome").Value = 20000;
			screen.Get<UltraNumericEditorEx>("unumMedicalAllowance").Value = 15000;
			screen.Get<UltraNumericEditorEx>("unumMediClaim").Value = 12000;
			screen.Get<UltraNumericEditorEx>("unumConveyance").Value = 9600;
			screen.Get<UltraNumericEditorEx>("unumHRA").Value = 120000;
			screen.Get<UltraNumericEditorEx>("unumRentPaid").Value = 150000;
			screen.Get<UltraNumericEditorEx>("unumProfessionalTax").Value = 2500;
			screen.Get<UltraNumericEditorEx>("unumInterestPaid").Value = 100000;
			screen.Get<UltraNumericEditorEx>("unumInvestment").Value = 100000;
		}

		/// <summary>
		/// Asha, Female, Metro: taxable 260900, tax 23770, cess 713.10, payable 24483 (worked out in
		/// TaxCalculatorProcessTests). Other than Metro: HRA exempt 40% of 240000 = 96000, so taxable
		/// 284900 and tax 500 + 20000 + 30% of 34900 = 30970, payable 31899.
		/// </summary>
		[Fact]
		public void PreviewShowsTheTaxComputationInTheViewer()
		{
			using (ScreenHelper screen = new ScreenHelper("TaxCalculator"))
			{
				Fill(screen, "Asha", 600000);
				// Index 1 of the gender options is female, which raises the nil limit to 1,45,000.
				screen.Get<UltraOptionSet>("uoptnGender").CheckedIndex = 1;
				DataTable lines = screen.Preview().DataSource.Item(0).DataSource.Tables[0];
				Assert.Equal(24483m, lines.Select("Particulars = 'Tax payable'")[0]["Amount"]);
				Assert.Contains("Personal Tax Calculator", screen.ViewerText());
				Assert.Contains("Name: Asha", screen.ViewerText());
				Assert.Contains("Tax payable", screen.ViewerText());

				// Location index 1 is not metro, so the exempt HRA falls from 120000 to 96000 and
				// taxable income rises by 24000.
				screen.Get<UltraComboEditor>("ucmbLocation").SelectedIndex = 1;
				lines = screen.Preview().DataSource.Item(0).DataSource.Tables[0];
				Assert.Equal(96000m, lines.Select("Particulars = 'HRA exempt'")[0]["Amount"]);
				Assert.Equal(31899m, lines.Select("Particulars = 'Tax payable'")[0]["Amount"]);
			}
		}

		[Fact]
		public void PreviewWithoutNameOrGrossSalaryMarksThemAndOpensNoViewer()
		{
			using (ScreenHelper screen = new ScreenHelper("TaxCalculator"))
			{
				Fill(screen, "", System.DBNull.Value);
				// Both invalid fields are marked in one preview, each with its own message.
				screen.Preview();
				ErrorProvider errors = screen.Get<ErrorProvider>("errorProvider1");
				Assert.Equal("Enter valid Name.", errors.GetError(screen.Get<Control>("utxtName")));
				Assert.Equal("Invalid Amount.", errors.GetError(screen.Get<Control>("unumGrossSalary")));
				// An empty viewer text shows that the preview stopped before any report was shown.
				Assert.Equal("", screen.ViewerText());
			}
		}
	}
}
