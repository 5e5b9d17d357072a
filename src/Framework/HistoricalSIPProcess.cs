/*
 * Runs the historical SIP report for one fund. It reads the inputs from the process parameters and
 * has SIPCalculation buy instalments against the fund's NAV history up to today. It then adds up
 * the dividends those units received and values the holding at the latest NAV. The rounded XIRR
 * and the dividend total go back into their parameters, and the instalments become the SIPTable
 * handed to the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// The HistoricalSIP report: what a SIP in one fund bought and what it is worth today.
	/// Inputs STARTDATE, FUNDID, FREQUENCY (M, Q, H, Y), NUMBER_OF_INSTALLMENT, LOAD (a fraction)
	/// and INSTALLMENT_AMOUNT; XIRR (% a year) and DIVIDENDS are written back into their
	/// parameters.
	/// </summary>
	public class HistoricalSIPProcess : IReportProcess
	{
		#region Private Variables
		/// <summary>
		/// Holds the DataLib-backed calculator that supplies the NAVs and dividends; the static
		/// SIPCalculation helpers do the arithmetic.
		/// </summary>
		private SIPCalculation sipCalculation;
		#endregion

		#region Constructor
		public HistoricalSIPProcess(DataLib dataLib)
		{
			sipCalculation = new SIPCalculation(dataLib);
		}
		#endregion

		#region IReportProcess
		/// <summary>
		/// The DataSet with the "SIPTable" of the instalments made, or no data source when none is
		/// made.
		/// </summary>
		public ReportDataSourceCollection ProcessData(ProcessParameters processParameters)
		{
			DateTime today = DateTime.Today;
			DateTime startDate = Convert.ToDateTime(processParameters.Item("STARTDATE").Value);
			int fundID = Convert.ToInt32(processParameters.Item("FUNDID").Value);
			int monthsPerStep = SIPCalculation.MonthsPerStep(processParameters.Item("FREQUENCY").Value);
			int numberOfInstallment = Convert.ToInt32(processParameters.Item("NUMBER_OF_INSTALLMENT").Value);
			object loadValue = processParameters.Item("LOAD").Value;
			// A null or DBNull LOAD counts as no load. The other inputs have no such guard.
			decimal load = (loadValue == null || loadValue == DBNull.Value) ? 0 : Convert.ToDecimal(loadValue);
			decimal amount = Convert.ToDecimal(processParameters.Item("INSTALLMENT_AMOUNT").Value);

			// These are reset before any early return, so a run that buys nothing leaves 0 instead
			// of the figures from an earlier run.
			processParameters.Item("XIRR").Value = 0m;
			processParameters.Item("DIVIDENDS").Value = 0m;

			ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
			SortedList<DateTime, decimal> navs = sipCalculation.GetNAVs(fundID);
			List<SIPInstallment> installments = SIPCalculation.Buy(navs, startDate, monthsPerStep, numberOfInstallment, amount, load, today, true);
			// When no instalment is bought, the report gets no data source and XIRR and DIVIDENDS
			// stay 0.
			if (installments.Count == 0)
				return dataSources;

			SortedList<DateTime, decimal> dividendsReceived = SIPCalculation.DividendsReceived(installments, sipCalculation.GetDividends(fundID), today);
			decimal dividends = 0;
			foreach (decimal dividend in dividendsReceived.Values)
				dividends += dividend;

			int latest = SIPCalculation.LatestNAV(navs, today);
			// The last instalment's CumulativeUnits are taken as the units held and are valued at
			// the NAV at index latest. That NAV's date is the end date passed to SIPXIRR along
			// with the instalments and dividends.
			decimal value = installments[installments.Count - 1].CumulativeUnits * navs.Values[latest];
			double xirr = SIPCalculation.SIPXIRR(installments, dividendsReceived, navs.Keys[latest], value);

			// Both results are rounded to two places away from zero, so an XIRR of 12.345 is
			// written as 12.35.
			processParameters.Item("XIRR").Value = Math.Round((decimal)xirr, 2, MidpointRounding.AwayFromZero);
			processParameters.Item("DIVIDENDS").Value = Math.Round(dividends, 2, MidpointRounding.AwayFromZero);

			dataSources.Add(new ReportDataSource(GetSIPTable(installments)));
			return dataSources;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The "SIPTable": a row for each instalment made.
		/// </summary>
		private DataTable GetSIPTable(List<SIPInstallment> installments)
		{
			// The column order must match the values added to each row below. Value is the running
			// units at that instalment's own NAV, for example 150.5 × 12.345 = 1857.9225, which
			// rounds to 1857.92.
			DataTable sipTable = new DataTable("SIPTable");
			sipTable.Columns.Add("InstallmentNo", typeof(int));
			sipTable.Columns.Add("InstallmentDate", typeof(DateTime));
			sipTable.Columns.Add("NAV", typeof(decimal));
			sipTable.Columns.Add("PurchasePrice", typeof(decimal));
			sipTable.Columns.Add("Amount", typeof(decimal));
			sipTable.Columns.Add("Units", typeof(decimal));
			sipTable.Columns.Add("CumulativeUnits", typeof(decimal));
			sipTable.Columns.Add("CumulativeAmount", typeof(decimal));
			sipTable.Columns.Add("Value", typeof(decimal));

			foreach (SIPInstallment installment in installments)
			{
				sipTable.Rows.Add(installment.Number, installment.Date, installment.NAV, installment.PurchasePrice, installment.Amount,
					installment.Units, installment.CumulativeUnits, installment.CumulativeAmount,
					Math.Round(installment.CumulativeUnits * installment.NAV, 2, MidpointRounding.AwayFromZero));
			}
			return sipTable;
		}
		#endregion
	}
}
