using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// The ComparativeSIPPerformance report: a monthly SIP of the amount in each selected fund
	/// over the 1, 3 and 5 years to its latest NAV, and its return on the basis ("XIRR" or
	/// "Absolute"). Inputs SelectedFundTable (FundID, AMC, FundName, FundType, FundClass),
	/// InstallmentAmount and Basis.
	/// </summary>
	public class SIPPerformanceComparisonProcess : IReportProcess
	{
		#region Constants
		public const string BASIS_ABSOLUTE = "Absolute";
		private static readonly int[] PERIOD_YEARS = { 1, 3, 5 };
		#endregion

		#region Private Variables
		private SIPCalculation sipCalculation;
		#endregion

		#region Constructor
		public SIPPerformanceComparisonProcess(DataLib dataLib)
		{
			sipCalculation = new SIPCalculation(dataLib);
		}
		#endregion

		#region IReportProcess
		/// <summary>
		/// The DataSet with the "SIPComparisonTable", a row for each fund and period, or no data
		/// source when no fund has an instalment.
		/// </summary>
		public ReportDataSourceCollection ProcessData(ProcessParameters processParameters)
		{
			DataTable selectedFundTable = (DataTable)processParameters.Item("SelectedFundTable").Value;
			decimal amount = Convert.ToDecimal(processParameters.Item("InstallmentAmount").Value);
			bool absolute = IsAbsolute(processParameters.Item("Basis").Value);

			DataTable comparisonTable = new DataTable("SIPComparisonTable");
			comparisonTable.Columns.Add("FundName", typeof(string));
			comparisonTable.Columns.Add("AMC", typeof(string));
			comparisonTable.Columns.Add("PeriodYears", typeof(int));
			comparisonTable.Columns.Add("Installments", typeof(int));
			comparisonTable.Columns.Add("Invested", typeof(decimal));
			comparisonTable.Columns.Add("Value", typeof(decimal));
			comparisonTable.Columns.Add("Return", typeof(decimal));

			foreach (DataRow fundRow in selectedFundTable.Rows)
			{
				if (fundRow.RowState == DataRowState.Deleted)
					continue;

				int fundID = Convert.ToInt32(fundRow["FundID"]);
				SortedList<DateTime, decimal> navs = sipCalculation.GetNAVs(fundID);
				foreach (int years in PERIOD_YEARS)
				{
					decimal invested;
					decimal value;
					int installments;
					decimal periodReturn = PeriodReturn(navs, years, amount, absolute, out installments, out invested, out value);
					if (installments == 0)
						continue;
					comparisonTable.Rows.Add(Convert.ToString(fundRow["FundName"]), Convert.ToString(fundRow["AMC"]), years, installments, invested, value, periodReturn);
				}
			}

			ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
			if (comparisonTable.Rows.Count > 0)
				dataSources.Add(new ReportDataSource(comparisonTable));
			return dataSources;
		}
		#endregion

		#region Calculation
		/// <summary>
		/// True when the basis asks for the absolute return rather than the XIRR.
		/// </summary>
		public static bool IsAbsolute(object basis)
		{
			return string.Equals(Convert.ToString(basis).Trim(), BASIS_ABSOLUTE, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A monthly SIP of the amount over the years to the latest NAV, each instalment at the
		/// first NAV on or after its date (dates before the first NAV skipped), valued at the
		/// latest NAV. The return in %: the XIRR a year, or (value - invested) / invested * 100.
		/// </summary>
		public static decimal PeriodReturn(SortedList<DateTime, decimal> navs, int years, decimal amount, bool absolute, out int installmentCount, out decimal invested, out decimal value)
		{
			installmentCount = 0;
			invested = 0;
			value = 0;
			if (navs.Count == 0)
				return 0;

			DateTime latestDate = navs.Keys[navs.Count - 1];
			decimal latestNAV = navs.Values[navs.Count - 1];
			List<SIPInstallment> installments = SIPCalculation.Buy(navs, latestDate.AddYears(-years), 1, years * 12, amount, 0, latestDate, false);
			if (installments.Count == 0)
				return 0;

			SIPInstallment last = installments[installments.Count - 1];
			installmentCount = installments.Count;
			invested = last.CumulativeAmount;
			decimal exactValue = last.CumulativeUnits * latestNAV;
			value = Math.Round(exactValue, 2, MidpointRounding.AwayFromZero);

			decimal periodReturn;
			if (absolute)
				periodReturn = (exactValue - invested) / invested * 100;
			else
				periodReturn = (decimal)SIPCalculation.SIPXIRR(installments, null, latestDate, exactValue);
			return Math.Round(periodReturn, 2, MidpointRounding.AwayFromZero);
		}
		#endregion
	}
}
