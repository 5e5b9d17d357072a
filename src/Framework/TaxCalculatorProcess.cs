/*
 * Works out a salaried person's income tax in a fixed order: salary exemptions, income after the
 * home-loan interest set-off, deductions, slab tax, surcharge and cess. Salary components come
 * from the process parameters, but gross salary, other income and professional tax come from the
 * report's field definitions, so the caller must fill both before ProcessData. Each intermediate
 * figure becomes one row of the returned table.
 */
using System;
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.Report.Crystal;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// The personal income-tax computation for the year 2007-08, every figure in rupees a year.
	/// Reads the salary figures from the process parameters and GrossSalary, OtherIncome and
	/// ProfessionalTax from the field definitions of the "ReportObject" parameter; returns one
	/// DataSet whose table TaxComputation (Particulars, Amount) lists each line of the computation.
	/// </summary>
	public class TaxCalculatorProcess : IReportProcess
	{
		#region Constants
		public const string TableName = "TaxComputation";

		private const byte MALE = 0;
		private const byte FEMALE = 1;
		private const byte SENIOR_CITIZEN = 2;
		private const byte METRO = 0;

		private const decimal CONVEYANCE_LIMIT = 9600m;
		private const decimal MEDICAL_LIMIT = 15000m;
		private const decimal HOME_LOAN_INTEREST_LIMIT = 150000m;
		private const decimal SECTION_80C_LIMIT = 100000m;
		private const decimal SECTION_80D_LIMIT = 15000m;
		private const decimal SECTION_80D_SENIOR_LIMIT = 20000m;
		private const decimal SURCHARGE_THRESHOLD = 1000000m;
		#endregion

		#region IReportProcess
		public ReportDataSourceCollection ProcessData(ProcessParameters processParameters)
		{
			// The decimal-to-byte cast throws for values outside 0 to 255. A null or DBNull input
			// counts as 0, which is MALE for category and METRO for location.
			byte category = (byte)ToDecimal(processParameters.Item("Category").Value);
			byte location = (byte)ToDecimal(processParameters.Item("Location").Value);
			decimal conveyance = ToDecimal(processParameters.Item("Conveyance").Value);
			decimal hra = ToDecimal(processParameters.Item("HRA").Value);
			decimal basicSalary = ToDecimal(processParameters.Item("BasicSalary").Value);
			decimal actualRent = ToDecimal(processParameters.Item("ActualRent").Value);
			decimal investment = ToDecimal(processParameters.Item("Investment").Value);
			decimal medicalAllowance = ToDecimal(processParameters.Item("MedicalAllowance").Value);
			decimal mediClaim = ToDecimal(processParameters.Item("MediClaim").Value);
			decimal interestOnHomeLoans = ToDecimal(processParameters.Item("InterestOnHomeLoans").Value);

			// ReportObject must hold an IReport whose field definitions include all three names.
			// Item returns null for a missing name, so reading its Value throws.
			FieldDefinitions fields = ((IReport)processParameters.Item("ReportObject").Value).ReportFieldDefinitions;
			decimal grossSalary = ToDecimal(fields.Item("GrossSalary").Value);
			decimal otherIncome = ToDecimal(fields.Item("OtherIncome").Value);
			decimal professionalTax = ToDecimal(fields.Item("ProfessionalTax").Value);

			// Exemptions
			decimal basicShare = basicSalary * (location == METRO ? 0.5m : 0.4m);
			decimal rentOverTenthOfBasic = Math.Max(0m, actualRent - basicSalary * 0.1m);
			// The exempt HRA is the least of the HRA received, the rent above a tenth of basic,
			// and the metro or other share of basic. For example, metro with basic 240000, rent
			// 150000 and HRA 120000 gives min(120000, 126000, 120000) = 120000.
			decimal hraExempt = Math.Min(hra, Math.Min(rentOverTenthOfBasic, basicShare));
			decimal conveyanceExempt = Math.Min(conveyance, CONVEYANCE_LIMIT);
			decimal medicalExempt = Math.Min(medicalAllowance, MEDICAL_LIMIT);

			// Income
			decimal incomeFromSalary = grossSalary - hraExempt - conveyanceExempt - medicalExempt - professionalTax;
			decimal homeLoanInterest = Math.Min(interestOnHomeLoans, HOME_LOAN_INTEREST_LIMIT);
			decimal grossTotalIncome = incomeFromSalary + otherIncome - homeLoanInterest;

			// Deductions
			decimal deduction80C = Math.Min(investment, SECTION_80C_LIMIT);
			decimal deduction80D = Math.Min(mediClaim, category == SENIOR_CITIZEN ? SECTION_80D_SENIOR_LIMIT : SECTION_80D_LIMIT);
			decimal taxableIncome = Math.Max(0m, grossTotalIncome - deduction80C - deduction80D);

			// Tax
			decimal tax = SlabTax(taxableIncome, NilLimit(category));
			// Surcharge applies only above 10,00,000 taxable. For example, a man with 11,00,000
			// taxable pays tax of 4000 + 20000 + 255000 = 279000, a surcharge of 27900, cess of
			// 9207 and 316107 in all.
			decimal surcharge = taxableIncome > SURCHARGE_THRESHOLD ? tax * 0.1m : 0m;
			decimal educationCess = (tax + surcharge) * 0.03m;
			// Only the payable total is rounded, to whole rupees. The cess row keeps its paise,
			// for example 713.10 against a payable of 24483.
			decimal taxPayable = Math.Round(tax + surcharge + educationCess, 0, MidpointRounding.AwayFromZero);

			// Rows appear in computation order, and each Particulars text is also the key the
			// tests use to select a row.
			DataTable table = new DataTable(TableName);
			table.Columns.Add("Particulars", typeof(string));
			table.Columns.Add("Amount", typeof(decimal));
			table.Rows.Add("HRA exempt", hraExempt);
			table.Rows.Add("Conveyance exempt", conveyanceExempt);
			table.Rows.Add("Medical allowance exempt", medicalExempt);
			table.Rows.Add("Income from salary", incomeFromSalary);
			table.Rows.Add("Other income", otherIncome);
			table.Rows.Add("Interest on home loan", homeLoanInterest);
			table.Rows.Add("Gross total income", grossTotalIncome);
			table.Rows.Add("Deduction u/s 80C", deduction80C);
			table.Rows.Add("Deduction u/s 80D", deduction80D);
			table.Rows.Add("Taxable income", taxableIncome);
			table.Rows.Add("Tax", tax);
			table.Rows.Add("Surcharge", surcharge);
			table.Rows.Add("Education cess", educationCess);
			table.Rows.Add("Tax payable", taxPayable);

			ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
			dataSources.Add(new ReportDataSource(table));
			return dataSources;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// The income free of tax: 1,10,000, or 1,45,000 for a woman, 1,95,000 for a senior citizen.
		/// </summary>
		private static decimal NilLimit(byte category)
		{
			// Any other category, including an unknown code, gets the 1,10,000 limit.
			switch (category)
			{
				case FEMALE:
					return 145000m;
				case SENIOR_CITIZEN:
					return 195000m;
				default:
					return 110000m;
			}
		}

		/// <summary>
		/// 10% up to 1,50,000, 20% up to 2,50,000 and 30% above; no band starts below the nil limit.
		/// </summary>
		private static decimal SlabTax(decimal taxableIncome, decimal nilLimit)
		{
			// Each band starts at the greater of its own floor and the nil limit, so a higher
			// limit removes lower bands. For a senior citizen the 10% band is empty and the 20%
			// band starts at 1,95,000.
			return Band(taxableIncome, nilLimit, 150000m, 0.1m)
				+ Band(taxableIncome, Math.Max(nilLimit, 150000m), 250000m, 0.2m)
				+ Band(taxableIncome, Math.Max(nilLimit, 250000m), decimal.MaxValue, 0.3m);
		}

		private static decimal Band(decimal income, decimal from, decimal upTo, decimal rate)
		{
			// Returns the part of income that falls between from and upTo, times rate. The result
			// is zero when income is below from.
			return Math.Max(0m, Math.Min(income, upTo) - from) * rate;
		}

		/// <summary>
		/// The number in a boxed value; null and DBNull count as 0.
		/// </summary>
		private static decimal ToDecimal(object value)
		{
			if (value == null || value == DBNull.Value)
				return 0m;
			return Convert.ToDecimal(value);
		}
		#endregion
	}
}
