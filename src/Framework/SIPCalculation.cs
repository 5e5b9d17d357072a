using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// One instalment that was made: when it bought, at what price, and the running totals.
	/// </summary>
	public class SIPInstallment
	{
		public int Number;
		public DateTime Date;
		public decimal NAV;
		public decimal PurchasePrice;
		public decimal Amount;
		public decimal Units;
		public decimal CumulativeUnits;
		public decimal CumulativeAmount;
	}

	/// <summary>
	/// A SIP over a fund's NAV history and its XIRR: the code HistoricalSIP and
	/// ComparativeSIPPerformance share. The calculation works on NAVs and dividends in memory
	/// (dates ascending); the two reads fetch them for a fund.
	/// </summary>
	public class SIPCalculation
	{
		#region Private Variables
		private DataLib dataLib;
		#endregion

		#region Constructor
		public SIPCalculation(DataLib dataLib)
		{
			this.dataLib = dataLib;
		}
		#endregion

		#region Database reads
		/// <summary>
		/// The fund's NAVs by date, ascending.
		/// </summary>
		public SortedList<DateTime, decimal> GetNAVs(int fundID)
		{
			return ReadByDate("select nav_date, nav from nav where fund_id = @fundID order by nav_date", fundID);
		}

		/// <summary>
		/// The fund's dividend per unit by record date, ascending.
		/// </summary>
		public SortedList<DateTime, decimal> GetDividends(int fundID)
		{
			return ReadByDate("select record_date, sum(dividend_per_unit) from dividend where fund_id = @fundID group by record_date order by record_date", fundID);
		}

		/// <summary>
		/// Runs a query of the fund whose rows are a date and an amount.
		/// </summary>
		private SortedList<DateTime, decimal> ReadByDate(string sql, int fundID)
		{
			DBParameters dbParameters = new DBParameters();
			dbParameters.Add(new DBParameter("fundID", fundID));

			SortedList<DateTime, decimal> values = new SortedList<DateTime, decimal>();
			foreach (DataRow row in dataLib.GetDataTable(sql, dbParameters).Rows)
				values.Add(Convert.ToDateTime(row[0]).Date, Convert.ToDecimal(row[1]));
			return values;
		}
		#endregion

		#region Instalments
		/// <summary>
		/// Months between instalments for a frequency code: M 1, Q 3, H 6, Y 12.
		/// </summary>
		public static int MonthsPerStep(object frequency)
		{
			switch (Convert.ToString(frequency).Trim().ToUpperInvariant())
			{
				case "M":
					return 1;
				case "Q":
					return 3;
				case "H":
					return 6;
				case "Y":
					return 12;
				default:
					throw new ArgumentException("Unknown SIP frequency '" + Convert.ToString(frequency) + "'.");
			}
		}

		/// <summary>
		/// The instalment dates: the start date plus k steps, k = 0 to count - 1.
		/// </summary>
		public static List<DateTime> InstallmentDates(DateTime startDate, int monthsPerStep, int count)
		{
			List<DateTime> dates = new List<DateTime>();
			for (int k = 0; k < count; k++)
				dates.Add(startDate.Date.AddMonths(k * monthsPerStep));
			return dates;
		}

		/// <summary>
		/// The index of the first NAV date on or after onOrAfter and before before, or -1.
		/// </summary>
		public static int FindNAV(IList<DateTime> navDates, DateTime onOrAfter, DateTime before)
		{
			int low = 0;
			int high = navDates.Count;
			while (low < high)
			{
				int middle = (low + high) / 2;
				if (navDates[middle] < onOrAfter)
					low = middle + 1;
				else
					high = middle;
			}
			if (low < navDates.Count && navDates[low] < before)
				return low;
			return -1;
		}

		/// <summary>
		/// Buys count instalments of the amount, every monthsPerStep months from the start date,
		/// each at the first NAV on or after its date with the load on the price; units to 4
		/// places. An instalment after lastDate, or with no NAV up to lastDate, is not made.
		/// withinStep: the NAV must also come before the next instalment's date (HistoricalSIP);
		/// otherwise a date before the first NAV is skipped instead (the comparison).
		/// </summary>
		public static List<SIPInstallment> Buy(SortedList<DateTime, decimal> navs, DateTime startDate, int monthsPerStep, int count, decimal amount, decimal load, DateTime lastDate, bool withinStep)
		{
			List<SIPInstallment> installments = new List<SIPInstallment>();
			List<DateTime> dates = InstallmentDates(startDate, monthsPerStep, count + 1);
			decimal cumulativeUnits = 0;
			decimal cumulativeAmount = 0;

			for (int k = 0; k < count; k++)
			{
				if (dates[k] > lastDate)
					break;
				if (!withinStep && (navs.Count == 0 || dates[k] < navs.Keys[0]))
					continue;

				DateTime before = withinStep ? dates[k + 1] : DateTime.MaxValue;
				if (lastDate < DateTime.MaxValue.Date && lastDate.AddDays(1) < before)
					before = lastDate.AddDays(1);
				int index = FindNAV(navs.Keys, dates[k], before);
				if (index < 0)
					continue;

				SIPInstallment installment = new SIPInstallment();
				installment.Number = installments.Count + 1;
				installment.Date = navs.Keys[index];
				installment.NAV = navs.Values[index];
				installment.PurchasePrice = installment.NAV * (1 + load);
				installment.Amount = amount;
				installment.Units = Math.Round(amount / installment.PurchasePrice, 4, MidpointRounding.AwayFromZero);
				cumulativeUnits += installment.Units;
				cumulativeAmount += amount;
				installment.CumulativeUnits = cumulativeUnits;
				installment.CumulativeAmount = cumulativeAmount;
				installments.Add(installment);
			}
			return installments;
		}

		/// <summary>
		/// The index of the latest NAV on or before the date, or -1.
		/// </summary>
		public static int LatestNAV(SortedList<DateTime, decimal> navs, DateTime onOrBefore)
		{
			int index = FindNAV(navs.Keys, onOrBefore.Date.AddDays(1), DateTime.MaxValue);
			if (index < 0)
				index = navs.Count;
			return index - 1;
		}
		#endregion

		#region Dividends
		/// <summary>
		/// The dividends the instalments earn, by record date: each record date after the first
		/// instalment and up to lastDate pays its dividend per unit on the units held that day.
		/// </summary>
		public static SortedList<DateTime, decimal> DividendsReceived(List<SIPInstallment> installments, SortedList<DateTime, decimal> dividends, DateTime lastDate)
		{
			SortedList<DateTime, decimal> received = new SortedList<DateTime, decimal>();
			if (installments.Count == 0)
				return received;

			foreach (KeyValuePair<DateTime, decimal> dividend in dividends)
			{
				if (dividend.Key <= installments[0].Date || dividend.Key > lastDate)
					continue;

				decimal unitsHeld = 0;
				foreach (SIPInstallment installment in installments)
				{
					if (installment.Date <= dividend.Key)
						unitsHeld = installment.CumulativeUnits;
				}
				received.Add(dividend.Key, dividend.Value * unitsHeld);
			}
			return received;
		}
		#endregion

		#region XIRR
		/// <summary>
		/// The XIRR of a SIP, in % a year: the instalments paid, the dividends received on their
		/// dates and the value received on valueDate.
		/// </summary>
		public static double SIPXIRR(List<SIPInstallment> installments, SortedList<DateTime, decimal> dividendsReceived, DateTime valueDate, decimal value)
		{
			List<DateTime> dates = new List<DateTime>();
			List<double> amounts = new List<double>();
			foreach (SIPInstallment installment in installments)
			{
				dates.Add(installment.Date);
				amounts.Add(-(double)installment.Amount);
			}
			if (dividendsReceived != null)
			{
				foreach (KeyValuePair<DateTime, decimal> dividend in dividendsReceived)
				{
					dates.Add(dividend.Key);
					amounts.Add((double)dividend.Value);
				}
			}
			dates.Add(valueDate);
			amounts.Add((double)value);
			return XIRR(dates, amounts);
		}

		/// <summary>
		/// The yearly rate, in %, at which the cash flows have a net present value of 0, counting
		/// days/365 from the earliest date; found by Newton's method from 10%. 0 when the flows
		/// have no such rate (all of one sign, or all on one day).
		/// </summary>
		public static double XIRR(IList<DateTime> dates, IList<double> amounts)
		{
			if (dates.Count == 0)
				return 0;

			DateTime first = dates[0];
			bool paid = false;
			bool received = false;
			for (int i = 0; i < dates.Count; i++)
			{
				if (dates[i] < first)
					first = dates[i];
				if (amounts[i] < 0)
					paid = true;
				if (amounts[i] > 0)
					received = true;
			}
			if (!paid || !received)
				return 0;

			double[] years = new double[dates.Count];
			for (int i = 0; i < dates.Count; i++)
				years[i] = (dates[i] - first).TotalDays / 365.0;

			double rate = 0.1;
			for (int iteration = 0; iteration < 100; iteration++)
			{
				double value = 0;
				double derivative = 0;
				for (int i = 0; i < years.Length; i++)
				{
					double discount = Math.Pow(1 + rate, -years[i]);
					value += amounts[i] * discount;
					derivative -= years[i] * amounts[i] * discount / (1 + rate);
				}
				if (derivative == 0 || double.IsNaN(derivative))
					return 0;

				double next = rate - value / derivative;
				// A step to -100% or below leaves the formula's domain: go half way there instead.
				if (next <= -1)
					next = (rate - 1) / 2;
				if (Math.Abs(next - rate) < 1e-10)
					return next * 100;
				rate = next;
			}
			return 0;
		}
		#endregion
	}
}
