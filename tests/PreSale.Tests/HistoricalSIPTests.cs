using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Xunit;

namespace PreSale.Tests
{
	public class HistoricalSIPTests
	{
		/// <summary>
		/// Meena's SIP in the fund of that id: the given frequency, 12 instalments of 1000 from day 5,
		/// load 2.25%.
		/// </summary>
		private static void Fill(ScreenHelper screen, int amcID, int fundID, string frequency)
		{
			screen.Get<UltraTextBoxEx>("utxtCustName").Text = "Meena";
			screen.Get<UltraComboEx>("ucmbexAMC").Value = amcID;
			screen.Get<UltraComboEx>("ucmbexFund").Value = fundID;
			screen.Get<UltraComboEx>("ucmbexFrequency").Value = frequency;
			screen.Get<UltraTextBoxEx>("utxtNumberOfInstallment").Text = "12";
			screen.Get<UltraTextBoxEx>("utxtInstallmentAmt").Text = "1000";
			screen.Get<UltraComboEx>("ucmbStartDay").Text = "5";
			screen.Get<UltraNumericEditorEx>("unumLoad").Value = 2.25;
		}

		/// <summary>
		/// Arun Income (fund 2, from 2001, a dividend each 15 March): 12 monthly instalments, each
		/// bought 2.25% above the NAV; quarterly ones fall three months apart.
		/// </summary>
		[Fact]
		public void PreviewShowsTheInstalmentsXirrAndDividends()
		{
			using (ScreenHelper screen = new ScreenHelper("HistoricalSIP"))
			{
				Assert.Equal("1", screen.Get<UltraComboEx>("ucmbStartDay").Text);
				Assert.Equal("M", screen.Get<UltraComboEx>("ucmbexFrequency").Value);
				Assert.False(screen.Get<UltraComboEx>("ucmbexFund").Enabled);
				Fill(screen, 1, 2, "M");
				IReport report = screen.Preview();
				DataTable installments = report.DataSource.Item(0).DataSource.Tables["SIPTable"];
				Assert.Equal(12, installments.Rows.Count);
				foreach (DataRow row in installments.Rows)
					Assert.Equal(Convert.ToDouble(row["NAV"]) * 1.0225, Convert.ToDouble(row["PurchasePrice"]), 5);
				Assert.NotEqual(0m, report.ReportFieldDefinitions.Item("?XIRR").Value);
				Assert.True((decimal)report.ReportFieldDefinitions.Item("?Dividends").Value > 0);
				Assert.Contains("SIP Performance Chart", screen.ViewerText());

				screen.Get<UltraComboEx>("ucmbexFrequency").Value = "Q";
				installments = screen.Preview().DataSource.Item(0).DataSource.Tables["SIPTable"];
				DateTime first = (DateTime)installments.Rows[0]["InstallmentDate"];
				DateTime second = (DateTime)installments.Rows[1]["InstallmentDate"];
				Assert.InRange((second - first).TotalDays, 88, 95);
			}
		}

		/// <summary>
		/// Deccan Opportunities (fund 8) began 150 days ago, so only 5 or 6 of 12 monthly instalments
		/// can be made, from day 5 of its first month: Yes shows them, No opens no viewer; under a
		/// month-first culture, day 13 is still the day.
		/// </summary>
		[Fact]
		public void AYoungFundAsksBeforeShowingFewerInstalments()
		{
			using (ScreenHelper screen = new ScreenHelper("HistoricalSIP"))
			{
				Fill(screen, 4, 8, "M");
				screen.Answer = DialogResult.No;
				screen.Preview();
				Assert.Equal("", screen.ViewerText());

				screen.Answer = DialogResult.Yes;
				int made = screen.Preview().DataSource.Item(0).DataSource.Tables["SIPTable"].Rows.Count;
				Assert.InRange(made, 5, 6);
				Assert.All(screen.Messages, message => Assert.StartsWith("Only " + made + " installment(s) possible, due to unavailability of NAV.", message));
				Assert.Contains("NumberOfInstallments: " + made, screen.ViewerText());

				// A month-first culture still reads the start day as the day: the 13th of each month.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				screen.Get<UltraComboEx>("ucmbStartDay").Text = "13";
				DataTable installments = screen.Preview().DataSource.Item(0).DataSource.Tables["SIPTable"];
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-IN");
				Assert.InRange(((DateTime)installments.Rows[1]["InstallmentDate"]).Day, 13, 15);
			}
		}

		[Fact]
		public void ChecksMarkTheFieldsAndLettersAreNotTyped()
		{
			using (ScreenHelper screen = new ScreenHelper("HistoricalSIP"))
			{
				ErrorProvider errors = screen.Get<ErrorProvider>("errorProvider1");
				UltraComboEx amc = screen.Get<UltraComboEx>("ucmbexAMC");
				Fill(screen, 1, 2, "M");
				screen.Get<UltraTextBoxEx>("utxtCustName").Text = "";
				screen.Preview();
				Assert.Equal("Enter valid Customer Name.", errors.GetError(screen.Get<Control>("utxtCustName")));
				Assert.Equal("", screen.ViewerText());

				amc.Value = null;
				Assert.False(screen.Get<UltraComboEx>("ucmbexFund").Enabled);
				Assert.Equal("", screen.Get<UltraComboEx>("ucmbexFund").Text);
				Assert.Equal("AMC cannot be Blank.", errors.GetError(amc));

				MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (string name in new string[] { "utxtNumberOfInstallment", "utxtInstallmentAmt" })
				{
					KeyPressEventArgs letter = new KeyPressEventArgs('a');
					KeyPressEventArgs digit = new KeyPressEventArgs('7');
					keyPress.Invoke(screen.Get<UltraTextBoxEx>(name), new object[] { letter });
					keyPress.Invoke(screen.Get<UltraTextBoxEx>(name), new object[] { digit });
					Assert.True(letter.Handled);
					Assert.False(digit.Handled);
				}
			}
		}
	}
}
