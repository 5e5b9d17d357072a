using System;
using System.Data;
using Bralerio.AppServices.Bridge.VMGold.MF;
using Bralerio.Shared.Report;
using Bralerio.Shared.Report.Crystal;
using Xunit;

namespace PreSale.Tests
{
	/// <summary>
	/// The 2007-08 tax rules of TaxCalculatorProcess, pinned at their edges through ProcessData.
	/// </summary>
	public class TaxCalculatorProcessTests
	{
		#region Helpers
		private static readonly string[] reportFields = { "GrossSalary", "OtherIncome", "ProfessionalTax" };
		private static readonly string[] processFields = { "Category", "Location", "Conveyance", "HRA", "BasicSalary",
			"ActualRent", "Investment", "MedicalAllowance", "MediClaim", "InterestOnHomeLoans" };

		/// <summary>
		/// Runs the process as the form does, with the given name/value pairs; every process parameter
		/// not given is DBNull and every report field not given is null, so both count as 0.
		/// </summary>
		private static DataTable Compute(params object[] nameValues)
		{
			Bralerio.Shared.Report.Crystal.VMGold.Report report = new Bralerio.Shared.Report.Crystal.VMGold.Report();
			report.ReportFieldDefinitions = new FieldDefinitions();
			foreach (string name in reportFields)
				report.ReportFieldDefinitions.Add(new FieldDefinition(ReportObjectType.Text, "MainReport", ReportFieldType.Parameter, name, null));
			ProcessParameters parameters = new ProcessParameters();
			foreach (string name in processFields)
				parameters.Add(new ProcessParameter(name, DBNull.Value));
			parameters.Add(new ProcessParameter("ReportObject", report));
			for (int index = 0; index < nameValues.Length; index += 2)
			{
				string name = (string)nameValues[index];
				if (Array.IndexOf(reportFields, name) >= 0)
					report.ReportFieldDefinitions.Item(name).Value = nameValues[index + 1];
				else
					parameters.Item(name).Value = nameValues[index + 1];
			}
			ReportDataSourceCollection dataSources = new TaxCalculatorProcess().ProcessData(parameters);
			Assert.Single(dataSources);
			return dataSources.Item(0).DataSource.Tables["TaxComputation"];
		}

		private static decimal Amount(DataTable table, string particulars)
		{
			DataRow[] rows = table.Select("Particulars = '" + particulars + "'");
			Assert.Single(rows);
			return (decimal)rows[0]["Amount"];
		}
		#endregion

		/// <summary>
		/// Issue 3's Asha: Female, Metro.
		/// HRA exempt = least of 120000, 150000 - 10% of 240000 = 126000, 50% of 240000 = 120000 -> 120000.
		/// Salary = 600000 - 120000 - 9600 - 15000 - 2500 = 452900; GTI = 452900 + 20000 - 100000 = 372900.
		/// Taxable = 372900 - 100000 - 12000 = 260900. Tax (nil to 145000) = 10% of 5000 + 20% of 100000
		/// + 30% of 10900 = 500 + 20000 + 3270 = 23770; cess 3% = 713.10; payable 24483.10 -> 24483.
		/// </summary>
		[Fact]
		public void AshaGivesEveryLineOfTheComputation()
		{
			DataTable table = Compute("Category", (byte)1, "Location", (byte)0, "GrossSalary", 600000m, "BasicSalary", 240000m,
				"OtherIncome", 20000d, "MedicalAllowance", 15000d, "MediClaim", 12000d, "Conveyance", 9600d, "HRA", 120000d,
				"ActualRent", 150000d, "ProfessionalTax", 2500m, "InterestOnHomeLoans", 100000d, "Investment", 100000d);

			Assert.Equal(new object[] { "HRA exempt", "Conveyance exempt", "Medical allowance exempt", "Income from salary",
				"Other income", "Interest on home loan", "Gross total income", "Deduction u/s 80C", "Deduction u/s 80D",
				"Taxable income", "Tax", "Surcharge", "Education cess", "Tax payable" },
				Array.ConvertAll(table.Select(), row => row["Particulars"]));
			Assert.Equal(new decimal[] { 120000m, 9600m, 15000m, 452900m, 20000m, 100000m, 372900m, 100000m, 12000m,
				260900m, 23770m, 0m, 713.10m, 24483m },
				Array.ConvertAll(table.Select(), row => (decimal)row["Amount"]));
		}

		/// <summary>
		/// Basic 240000: 10% is 24000, 50% (metro) 120000, 40% (other) 96000.
		/// </summary>
		[Theory]
		[InlineData(0, 50000, 150000, 50000)]    // received 50000 < 126000 rent limb < 120000
		[InlineData(0, 120000, 60000, 36000)]    // rent 60000 - 24000 = 36000
		[InlineData(0, 150000, 200000, 120000)]  // 50% of basic in a metro (rent limb 176000)
		[InlineData(1, 150000, 200000, 96000)]   // 40% of basic elsewhere
		[InlineData(0, 50000, 20000, 0)]         // rent 20000 - 24000 is below 0 -> 0
		public void HraExemptIsTheLeastOfItsThreeLimbs(int location, double hra, double rent, decimal expected)
		{
			DataTable table = Compute("Location", (byte)location, "GrossSalary", 600000m, "BasicSalary", 240000m,
				"HRA", hra, "ActualRent", rent);

			Assert.Equal(expected, Amount(table, "HRA exempt"));
			Assert.Equal(600000m - expected, Amount(table, "Income from salary"));
		}

		/// <summary>
		/// Gross 600000 and nothing else, so each capped line takes its amount off the taxable income.
		/// </summary>
		[Theory]
		[InlineData(0, "Conveyance", 12000, "Conveyance exempt", 9600)]
		[InlineData(0, "MedicalAllowance", 20000, "Medical allowance exempt", 15000)]
		[InlineData(0, "InterestOnHomeLoans", 200000, "Interest on home loan", 150000)]
		[InlineData(0, "Investment", 150000, "Deduction u/s 80C", 100000)]
		[InlineData(0, "MediClaim", 25000, "Deduction u/s 80D", 15000)]
		[InlineData(2, "MediClaim", 25000, "Deduction u/s 80D", 20000)]  // senior citizen
		public void EachCapLimitsItsLine(int category, string parameter, double given, string line, decimal expected)
		{
			DataTable table = Compute("Category", (byte)category, "GrossSalary", 600000m, parameter, given);

			Assert.Equal(expected, Amount(table, line));
			Assert.Equal(600000m - expected, Amount(table, "Taxable income"));
		}

		/// <summary>
		/// Gross salary only, so taxable income = gross. Bands: 10% nil..150000, 20% 150000..250000,
		/// 30% above; none starts below the nil limit (male 110000, female 145000, senior 195000).
		/// </summary>
		[Theory]
		[InlineData(0, 110000, 0)]
		[InlineData(0, 150000, 4000)]     // 10% of 40000
		[InlineData(0, 250000, 24000)]    // 4000 + 20% of 100000
		[InlineData(1, 145000, 0)]
		[InlineData(1, 150000, 500)]      // 10% of 5000
		[InlineData(1, 250000, 20500)]    // 500 + 20000
		[InlineData(2, 195000, 0)]
		[InlineData(2, 250000, 11000)]    // no 10% band; 20% of 55000
		[InlineData(2, 300000, 26000)]    // 11000 + 30% of 50000
		public void SlabEdgesForEachCategory(int category, decimal taxable, decimal expectedTax)
		{
			DataTable table = Compute("Category", (byte)category, "GrossSalary", taxable);

			Assert.Equal(taxable, Amount(table, "Taxable income"));
			Assert.Equal(expectedTax, Amount(table, "Tax"));
			Assert.Equal(Math.Round(expectedTax * 1.03m, 0, MidpointRounding.AwayFromZero), Amount(table, "Tax payable"));
		}

		/// <summary>
		/// Male. At 1000000: tax = 4000 + 20000 + 30% of 750000 = 249000, no surcharge, cess 7470.
		/// At 1000010: tax 249003, surcharge 10% = 24900.30, cess 3% of 273903.30 = 8217.099,
		/// payable 282120.399 -> 282120.
		/// </summary>
		[Theory]
		[InlineData(1000000, 249000, 0, 7470, 256470)]
		[InlineData(1000010, 249003, 24900.3, 8217.099, 282120)]
		public void SurchargeAboveTenLakhAndCess(decimal taxable, decimal tax, decimal surcharge, decimal cess, decimal payable)
		{
			DataTable table = Compute("GrossSalary", taxable);

			Assert.Equal(tax, Amount(table, "Tax"));
			Assert.Equal(surcharge, Amount(table, "Surcharge"));
			Assert.Equal(cess, Amount(table, "Education cess"));
			Assert.Equal(payable, Amount(table, "Tax payable"));
		}

		/// <summary>
		/// GTI 100000 less 100000 (80C) and 15000 (80D) would be -15000: taxable is 0.
		/// </summary>
		[Fact]
		public void TaxableIncomeIsNotBelowZero()
		{
			DataTable table = Compute("GrossSalary", 100000m, "Investment", 100000d, "MediClaim", 15000d);

			Assert.Equal(0m, Amount(table, "Taxable income"));
			Assert.Equal(0m, Amount(table, "Tax payable"));
		}
	}
}
