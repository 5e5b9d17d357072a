using System;
using System.Data;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// The retirement plan: the corpus that pays a yearly income growing with inflation for the years
	/// needed, and the SIP instalment or single sum that builds it by retirement. Writes
	/// installmentValue and nettInvestValue back into their parameters and returns one DataSet whose
	/// table RetirementPlan (Age, AmountInvested, IncomeWithdrawn, Balance) has a row a year.
	/// </summary>
	public class RetirementPlanProcess : IReportProcess
	{
		#region Constants
		public const string TableName = "RetirementPlan";
		#endregion

		#region IReportProcess
		/// <summary>
		/// F = futureValue, the first year's income; A, R = present and retirement age;
		/// T = R - A + 1 years of accumulation; N = numYearsReq withdrawals; i, r in per cent.
		/// </summary>
		public ReportDataSourceCollection ProcessData(ProcessParameters processParameters)
		{
			double futureValue = ToDouble(processParameters.Item("futureValue").Value);
			int presentAge = (int)ToDouble(processParameters.Item("presentAge").Value);
			int retireAge = (int)ToDouble(processParameters.Item("retireAge").Value);
			double inflation = ToDouble(processParameters.Item("rateInflation").Value) / 100;
			double rateReturn = ToDouble(processParameters.Item("rateReturn").Value) / 100;
			int numYearsReq = (int)ToDouble(processParameters.Item("numYearsReq").Value);
			bool isSIP = Convert.ToString(processParameters.Item("investmentType").Value) == "SIP";
			int numYearsInvest = (int)ToDouble(processParameters.Item("numYearsInvest").Value);

			int yearsToRetire = retireAge - presentAge + 1;

			// Corpus = sum for k = 0..N-1 of F(1+i)^k / (1+r)^k: withdrawals at the start of each year.
			double corpus = 0;
			for (int k = 0; k < numYearsReq; k++)
				corpus += futureValue * Math.Pow(1 + inflation, k) / Math.Pow(1 + rateReturn, k);

			// SIP: p instalments a year at the start of each period, j = r/p, m = n*p.
			int periodsPerYear = 1;
			double periodRate = rateReturn;
			int numInstallments = 1;
			double installment;
			if (isSIP)
			{
				periodsPerYear = PeriodsPerYear(Convert.ToString(processParameters.Item("frequencyType").Value));
				periodRate = rateReturn / periodsPerYear;
				numInstallments = numYearsInvest * periodsPerYear;
				installment = corpus / (AnnuityDueFactor(periodRate, numInstallments)
					* Math.Pow(1 + rateReturn, yearsToRetire - numYearsInvest));
			}
			else
			{
				installment = corpus / Math.Pow(1 + rateReturn, yearsToRetire);
			}

			decimal installmentValue = Math.Round((decimal)installment, 2, MidpointRounding.AwayFromZero);
			processParameters.Item("installmentValue").Value = installmentValue;
			processParameters.Item("nettInvestValue").Value = installmentValue * numInstallments;

			DataTable table = new DataTable(TableName);
			table.Columns.Add("Age", typeof(int));
			table.Columns.Add("AmountInvested", typeof(decimal));
			table.Columns.Add("IncomeWithdrawn", typeof(decimal));
			table.Columns.Add("Balance", typeof(decimal));

			// Year rows: year y (0-based) is the year of age A + y. Years 0..T-1 (ages A..R, both
			// counted as the form counts them) accumulate, so the balance at the end of age R's year
			// is the corpus. The first withdrawal is at the start of year T (age R + 1) and the last
			// at the start of year T + N - 1 (age R + N), the last year of income; each year's
			// withdrawal F(1+i)^k comes off first and the rest grows at r, so the balance at the end
			// of age R + N's year is ~0. In a SIP year the balance grows by (1+j)^p and the year's p
			// instalments add X((1+j)^p - 1)/j(1+j); in a single investment the sum goes in at the
			// start of the first year.
			double balance = 0;
			for (int year = 0; year < yearsToRetire + numYearsReq; year++)
			{
				double invested = 0;
				double withdrawn = 0;
				if (year < yearsToRetire)
				{
					if (isSIP && year < numYearsInvest)
					{
						invested = installment * periodsPerYear;
						balance = balance * Math.Pow(1 + periodRate, periodsPerYear)
							+ installment * AnnuityDueFactor(periodRate, periodsPerYear);
					}
					else
					{
						if (!isSIP && year == 0)
							invested = installment;
						balance = (balance + invested) * (1 + rateReturn);
					}
				}
				else
				{
					withdrawn = futureValue * Math.Pow(1 + inflation, year - yearsToRetire);
					balance = (balance - withdrawn) * (1 + rateReturn);
				}
				table.Rows.Add(presentAge + year, ToAmount(invested), ToAmount(withdrawn), ToAmount(balance));
			}

			ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
			dataSources.Add(new ReportDataSource(table));
			return dataSources;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Instalments a year for the frequency code: M 12, Q 4, H 2, Y 1.
		/// </summary>
		private static int PeriodsPerYear(string frequencyType)
		{
			switch (frequencyType)
			{
				case "M":
					return 12;
				case "Q":
					return 4;
				case "H":
					return 2;
				case "Y":
					return 1;
				default:
					throw new ArgumentException("Unknown SIP frequency: " + frequencyType, "frequencyType");
			}
		}

		/// <summary>
		/// The value, one period after the last, of 1 paid at the start of each of count periods:
		/// ((1+rate)^count - 1) / rate * (1+rate); count when the rate is 0.
		/// </summary>
		private static double AnnuityDueFactor(double rate, int count)
		{
			if (rate == 0)
				return count;
			return (Math.Pow(1 + rate, count) - 1) / rate * (1 + rate);
		}

		private static decimal ToAmount(double value)
		{
			return Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// The number in a boxed value; null and DBNull count as 0.
		/// </summary>
		private static double ToDouble(object value)
		{
			if (value == null || value == DBNull.Value)
				return 0;
			return Convert.ToDouble(value);
		}
		#endregion
	}
}
