/*
 * Drives the ComparativeSIPPerformance screen through ScreenHelper: it moves funds between the
 * available and selected grids, filters the available list and previews. It then checks the report
 * table, the viewer text, the messages and the error provider. Where the grid offers no public
 * access, reflection reaches its private DataGridView and its filter boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace PreSale.Tests
{
	public class ComparativeSIPPerformanceTests
	{
		/// <summary>
		/// Each click moves the currently selected available fund into the selected grid.
		/// </summary>
		private static void MoveRight(ScreenHelper screen, int times)
		{
			for (int time = 0; time < times; time++)
				screen.Click("ubtnMoveRight");
		}

		/// <summary>
		/// Double-clicks the grid's row as the user does.
		/// </summary>
		private static void DoubleClick(ScreenHelper screen, string gridName, int rowIndex)
		{
			// Reads the grid's private grid field and raises its protected OnCellDoubleClick for
			// column 0 of the row, so the screen's double-click handling runs without mouse input.
			// If either private member is renamed, the lookup returns null and the test fails.
			DataGridView inner = (DataGridView)typeof(UltraGrid).GetField("grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen.Get<UltraGrid>(gridName));
			typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inner, new object[] { new DataGridViewCellEventArgs(0, rowIndex) });
		}

		/// <summary>
		/// The three first funds of the seed, all older than five years, with 2000 a month: a row for
		/// each fund and period of 1, 3 and 5 years; the absolute return is the gain over the amount.
		/// </summary>
		[Fact]
		public void PreviewComparesTheSelectedFundsOnEitherBasis()
		{
			using (ScreenHelper screen = new ScreenHelper("ComparativeSIPPerformance"))
			{
				MoveRight(screen, 3);
				screen.Get<UltraNumericEditorEx>("unumInstallmentAmount").Value = 2000;
				DataTable returns = screen.Preview().DataSource.Item(0).DataSource.Tables[0];
				// Nine rows come from three funds times the 1, 3 and 5 year periods.
				Assert.Equal(9, returns.Rows.Count);
				Assert.Contains("Comparative SIP Performance Chart", screen.ViewerText());

				screen.Get<UltraOptionSet>("uoptnBasis").CheckedIndex = 1;
				returns = screen.Preview().DataSource.Item(0).DataSource.Tables[0];
				Assert.Equal(9, returns.Rows.Count);
				foreach (DataRow row in returns.Rows)
				{
					decimal invested = Convert.ToDecimal(row["Invested"]);
					Assert.Equal(2000m * Convert.ToInt32(row["Installments"]), invested);
					// The return is checked to one decimal place; for example, 24000 invested and
					// worth 26400 gives 2400 / 24000 × 100 = 10.0.
					Assert.Equal((double)((Convert.ToDecimal(row["Value"]) - invested) / invested * 100), Convert.ToDouble(row["Return"]), 1);
				}
			}
		}

		[Fact]
		public void MovesKeepToFiveFundsAndSelectTheNextRow()
		{
			using (ScreenHelper screen = new ScreenHelper("ComparativeSIPPerformance"))
			{
				UltraGrid available = screen.Get<UltraGrid>("ugrdAvailableFunds");
				UltraGrid selected = screen.Get<UltraGrid>("ugrdSelectedFunds");
				// Eight funds are seeded and the first row starts selected. Moving it right shifts
				// the next fund up to row 0 and keeps the selection there.
				Assert.Equal(8, available.Rows.Count);
				Assert.True(available.Rows[0].Selected);
				object second = available.Rows[1].Cells["LookUpID"].Value;
				MoveRight(screen, 1);
				Assert.Equal(second, available.Rows[0].Cells["LookUpID"].Value);
				Assert.True(available.Rows[0].Selected);

				// One fund is already selected, so four clicks reach the limit of five and the
				// fifth click shows the message exactly once.
				MoveRight(screen, 5);
				Assert.Equal(new string[] { "Maximum 5 Funds can be selected." }, screen.Messages.ToArray());
				Assert.Equal(5, selected.Rows.Count);

				DoubleClick(screen, "ugrdSelectedFunds", 0);
				Assert.Equal(4, selected.Rows.Count);
				DoubleClick(screen, "ugrdAvailableFunds", available.Selected.Rows.All[0].Index);
				Assert.Equal(5, selected.Rows.Count);
				selected.Rows[4].Selected = true;
				screen.Click("ubtnMoveLeft");
				Assert.Equal(4, selected.Rows.Count);
				// The available grid falls from 8 to 3 as five funds are selected; the two
				// double-clicks return one fund and take one back, and the left move returns the
				// fifth fund, leaving 4. The selection falls on the new last row.
				Assert.Equal(4, available.Rows.Count);
				Assert.True(selected.Rows[3].Selected);
			}
		}

		[Fact]
		public void TheFilterSwitchShowsAFilterRowThatKeepsMatchingFunds()
		{
			using (ScreenHelper screen = new ScreenHelper("ComparativeSIPPerformance"))
			{
				UltraGrid available = screen.Get<UltraGrid>("ugrdAvailableFunds");
				screen.Get<UltraCheckEditor>("uchkFilter").Checked = true;
				foreach (KeyValuePair<DataGridViewColumn, TextBox> box in (Dictionary<DataGridViewColumn, TextBox>)typeof(UltraGrid)
					.GetField("filterBoxes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(available))
				{
					// Only the box bound to LookUpDescription gets text, and setting Text alone
					// filters the grid down to the two matching funds.
					if (box.Key.DataPropertyName == "LookUpDescription")
						box.Value.Text = "arun";
				}
				Assert.Equal(2, available.Rows.Count);

				screen.Get<UltraCheckEditor>("uchkFilter").Checked = false;
				Assert.Equal(8, available.Rows.Count);
			}
		}

		[Fact]
		public void PreviewNeedsTwoFundsAndAnAmount()
		{
			using (ScreenHelper screen = new ScreenHelper("ComparativeSIPPerformance"))
			{
				MoveRight(screen, 1);
				screen.Get<UltraNumericEditorEx>("unumInstallmentAmount").Value = 2000;
				screen.Preview();
				// StartsWith allows further text after this message.
				Assert.StartsWith("Please select atleast 2 Funds for comparison.", screen.Messages[0]);

				MoveRight(screen, 1);
				screen.Get<UltraNumericEditorEx>("unumInstallmentAmount").Value = null;
				screen.Preview();
				Assert.Equal("Enter valid Amount", screen.Get<ErrorProvider>("errorProvider1").GetError(screen.Get<Control>("unumInstallmentAmount")));
				// An empty viewer text shows that no viewer was opened.
				Assert.Equal("", screen.ViewerText());
			}
		}
	}
}
