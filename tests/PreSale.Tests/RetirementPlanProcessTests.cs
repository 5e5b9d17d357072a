using System;
using System.Data;
using Bralerio.AppServices.Bridge.VMGold.MF;
using Bralerio.Shared.Report;
using Xunit;

namespace PreSale.Tests
{
	/// <summary>
	/// The rules of RetirementPlanProcess through ProcessData: corpus, instalment, frequency, total
	/// invested and the year table.
	/// </summary>
	public class RetirementPlanProcessTests
	{
		#region Helpers
		/// <summary>
		/// Issue 4's Ravi: 300000 today grown 6% over T = 60 - 30 + 1 = 31 years, as the form computes it:
		/// F = 300000 * 1.06^31 = 1826430.19.
		/// </summary>
		private static readonly decimal raviFutureValue = (decimal)(300000 * Math.Pow(1.06, 31));

		/// <summary>
		/// Runs the process with the parameters the form adds, in its types; returns the plan table.
		/// </summary>
		private static DataTable Plan(out ProcessParameters parameters, decimal futureValue, int presentAge, int retireAge,
			decimal rateInflation, decimal rateReturn, int numYearsReq, string investmentType, int numYearsInvest, string frequencyType)
		{
			parameters = new ProcessParameters();
			parameters.Add(new ProcessParameter("futureValue", futureValue));
			parameters.Add(new ProcessParameter("presentAge", presentAge));
			parameters.Add(new ProcessParameter("retireAge", retireAge));
			parameters.Add(new ProcessParameter("rateInflation", rateInflation));
			parameters.Add(new ProcessParameter("numYearsInvest", numYearsInvest));
			parameters.Add(new ProcessParameter("rateReturn", rateReturn));
			parameters.Add(new ProcessParameter("numYearsReq", numYearsReq));
			parameters.Add(new ProcessParameter("investmentType", investmentType));
			parameters.Add(new ProcessParameter("frequencyType", frequencyType));
			parameters.Add(new ProcessParameter("installmentValue", 0));
			parameters.Add(new ProcessParameter("nettInvestValue", 0));
			parameters.Add(new ProcessParameter("taxValue", 0));
			ReportDataSourceCollection dataSources = new RetirementPlanProcess().ProcessData(parameters);
			Assert.Single(dataSources);
			return dataSources.Item(0).DataSource.Tables["RetirementPlan"];
		}

		private static DataRow AtAge(DataTable table, int age)
		{
			return table.Select("Age = " + age)[0];
		}
		#endregion

		/// <summary>
		/// F 100000, age 59 to 60 (T = 2), inflation 5, return 10, 3 years, Single.
		/// Corpus = 100000 * (1 + 1.05/1.10 + (1.05/1.10)^2) = 100000 + 95454.55 + 91115.70 = 286570.25;
		/// single sum = 286570.25 / 1.10^2 = 236834.92. Withdrawals at 61, 62, 63: 100000, 105000, 110250;
		/// balance (286570.25 - 100000) * 1.1 = 205227.27, (205227.27 - 105000) * 1.1 = 110250, then 0.
		/// </summary>
		[Fact]
		public void CorpusPaysTheGrowingIncomeAndSingleSumIsItDiscountedOverT()
		{
			ProcessParameters parameters;
			DataTable table = Plan(out parameters, 100000m, 59, 60, 5m, 10m, 3, "Single", 0, "Y");

			Assert.Equal(236834.92m, (decimal)parameters.Item("installmentValue").Value);
			Assert.Equal(236834.92m, (decimal)parameters.Item("nettInvestValue").Value);
			Assert.Equal(new object[] { 59, 60, 61, 62, 63 }, Array.ConvertAll(table.Select(), row => row["Age"]));
			Assert.Equal(new object[] { 236834.92m, 0m, 0m, 0m, 0m }, Array.ConvertAll(table.Select(), row => row["AmountInvested"]));
			Assert.Equal(new object[] { 0m, 0m, 100000m, 105000m, 110250m }, Array.ConvertAll(table.Select(), row => row["IncomeWithdrawn"]));
			Assert.Equal(new object[] { 260518.41m, 286570.25m, 205227.27m, 110250m, 0m }, Array.ConvertAll(table.Select(), row => row["Balance"]));
		}

		/// <summary>
		/// Ravi: T = 31, N = 20, i 6, r 12, SIP term n = 20. Corpus = F * (1 - q^20) / (1 - q), q = 1.06/1.12,
		/// = 22758228.47; the SIP is grown (1.12)^(31-20) = 3.478550 after its term.
		/// M: j 0.01, m 240, ((1.01^240 - 1)/0.01)*1.01 = 999.147919 -> 22758228.47 / (999.147919 * 3.478550) = 6548.03.
		/// Q: j 0.03, m 80, factor 331.003909 -> 19765.47. H: j 0.06, m 40, factor 164.047684 -> 39881.37.
		/// Y: j 0.12, m 20, factor 80.698736 -> 81072.48. Single: 22758228.47 / 1.12^31 (33.555113) = 678234.30.
		/// nettInvestValue = instalment * m; taxValue stays as given.
		/// </summary>
		[Theory]
		[InlineData("SIP", "M", 6548.03, 1571527.20)]    // 6548.03 * 240
		[InlineData("SIP", "Q", 19765.47, 1581237.60)]   // * 80
		[InlineData("SIP", "H", 39881.37, 1595254.80)]   // * 40
		[InlineData("SIP", "Y", 81072.48, 1621449.60)]   // * 20
		[InlineData("Single", "M", 678234.30, 678234.30)]
		public void RaviInstalmentForEachInvestmentTypeAndFrequency(string investmentType, string frequencyType,
			decimal installment, decimal nettInvest)
		{
			ProcessParameters parameters;
			Plan(out parameters, raviFutureValue, 30, 60, 6m, 12m, 20, investmentType, investmentType == "SIP" ? 20 : 0, frequencyType);

			Assert.Equal(installment, (decimal)parameters.Item("installmentValue").Value);
			Assert.Equal(nettInvest, (decimal)parameters.Item("nettInvestValue").Value);
			Assert.Equal(0, parameters.Item("taxValue").Value);
		}

		/// <summary>
		/// Ravi's table: ages 30 to 80 (31 years of saving, 20 of income), the corpus 22758228.47 at
		/// the end of age 60, the first income F = 1826430.19 at 61, the money in equal to the total
		/// invested, and ~0 left after the last income at 80.
		/// </summary>
		[Theory]
		[InlineData("SIP", 20)]
		[InlineData("Single", 0)]
		public void RaviTableRunsToTheLastYearOfIncomeAndEndsNearZero(string investmentType, int numYearsInvest)
		{
			ProcessParameters parameters;
			DataTable table = Plan(out parameters, raviFutureValue, 30, 60, 6m, 12m, 20, investmentType, numYearsInvest, "M");

			Assert.Equal(51, table.Rows.Count);
			Assert.Equal(30, table.Rows[0]["Age"]);
			Assert.Equal(80, table.Rows[50]["Age"]);
			Assert.InRange((decimal)AtAge(table, 60)["Balance"], 22758227.47m, 22758229.47m);
			Assert.Equal(0m, (decimal)AtAge(table, 60)["IncomeWithdrawn"]);
			Assert.Equal(1826430.19m, (decimal)AtAge(table, 61)["IncomeWithdrawn"]);
			Assert.Equal(0m, (decimal)AtAge(table, 61)["AmountInvested"]);
			decimal invested = 0;
			foreach (DataRow row in table.Rows)
				invested += (decimal)row["AmountInvested"];
			Assert.InRange(invested - (decimal)parameters.Item("nettInvestValue").Value, -2m, 2m);
			Assert.InRange((decimal)table.Rows[50]["Balance"], -1m, 1m);
		}
	}
}
