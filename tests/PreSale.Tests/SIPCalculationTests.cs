using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bralerio.AppServices.Bridge.VMGold.MF;
using Xunit;

namespace PreSale.Tests
{
	/// <summary>
	/// The SIP and XIRR code shared by HistoricalSIP and ComparativeSIPPerformance, on NAVs in memory.
	/// </summary>
	public class SIPCalculationTests
	{
		#region Helpers
		private static DateTime D(string date)
		{
			return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		private static string Dates(IEnumerable<DateTime> dates)
		{
			return string.Join(",", dates.Select(date => date.ToString("yyyy-MM-dd")));
		}

		/// <summary>
		/// NAVs on the given dates, all at the same value.
		/// </summary>
		private static SortedList<DateTime, decimal> NAVs(decimal nav, params string[] dates)
		{
			SortedList<DateTime, decimal> navs = new SortedList<DateTime, decimal>();
			foreach (string date in dates)
				navs.Add(D(date), nav);
			return navs;
		}
		#endregion

		#region Instalments
		[Theory]
		[InlineData("M", "2020-01-05,2020-02-05,2020-03-05")]
		[InlineData('Q', "2020-01-05,2020-04-05,2020-07-05")]
		[InlineData("H", "2020-01-05,2020-07-05,2021-01-05")]
		[InlineData("Y", "2020-01-05,2021-01-05,2022-01-05")]
		public void InstalmentsFallOnTheStartDatePlusSteps(object frequency, string expected)
		{
			List<DateTime> dates = SIPCalculation.InstallmentDates(D("2020-01-05"), SIPCalculation.MonthsPerStep(frequency), 3);

			Assert.Equal(expected, Dates(dates));
		}

		/// <summary>
		/// NAVs on 3 Jan, 6 Jan, 10 Mar and 6 Apr 2020: nothing from 5 Feb to 5 Mar.
		/// </summary>
		[Theory]
		// HistoricalSIP: the NAV must come before the next instalment, so 5 Feb is not made.
		[InlineData(true, "2020-01-05", 4, "2020-12-31", "2020-01-06,2020-03-10,2020-04-06")]
		// Before the first NAV, the first NAV still counts when it comes before the next instalment.
		[InlineData(true, "2019-12-05", 2, "2020-12-31", "2020-01-03,2020-01-06")]
		// An instalment after today (31 Mar) is not made.
		[InlineData(true, "2020-01-05", 4, "2020-03-31", "2020-01-06,2020-03-10")]
		// The comparison: the first NAV on or after the date, whenever it comes...
		[InlineData(false, "2020-01-05", 4, "2020-12-31", "2020-01-06,2020-03-10,2020-03-10,2020-04-06")]
		// ...and a date before the fund's first NAV is skipped.
		[InlineData(false, "2019-12-05", 2, "2020-12-31", "2020-01-06")]
		public void EachInstalmentBuysAtTheFirstNAVOnOrAfterItsDate(bool withinStep, string start, int count, string today, string expected)
		{
			SortedList<DateTime, decimal> navs = NAVs(10m, "2020-01-03", "2020-01-06", "2020-03-10", "2020-04-06");

			List<SIPInstallment> installments = SIPCalculation.Buy(navs, D(start), 1, count, 1000m, 0m, D(today), withinStep);

			Assert.Equal(expected, Dates(installments.Select(installment => installment.Date)));
			Assert.Equal(Enumerable.Range(1, installments.Count), installments.Select(installment => installment.Number));
		}

		[Theory]
		[InlineData("10", 0.0225f, "10.225", "97.7995")]
		[InlineData("10", 0.05f, "10.5", "95.2381")]
		[InlineData("12.3456", 0f, "12.3456", "81.0005")]
		public void ThePriceCarriesTheLoadAndUnitsHaveFourPlaces(string nav, float load, string price, string units)
		{
			SortedList<DateTime, decimal> navs = new SortedList<DateTime, decimal> { { D("2020-01-06"), decimal.Parse(nav, CultureInfo.InvariantCulture) } };

			SIPInstallment installment = SIPCalculation.Buy(navs, D("2020-01-06"), 1, 1, 1000m, Convert.ToDecimal(load), D("2020-12-31"), true).Single();

			Assert.Equal(decimal.Parse(price, CultureInfo.InvariantCulture), installment.PurchasePrice);
			Assert.Equal(decimal.Parse(units, CultureInfo.InvariantCulture), installment.Units);
		}
		#endregion

		#region Dividends
		[Fact]
		public void DividendsCountAfterTheFirstInstalmentOnTheUnitsHeldThatDay()
		{
			// 1000 on the 6th of each month at 10, 20 and 25: 100, 50 and 40 units.
			SortedList<DateTime, decimal> navs = new SortedList<DateTime, decimal>
			{
				{ D("2020-01-06"), 10m }, { D("2020-02-06"), 20m }, { D("2020-03-06"), 25m }
			};
			List<SIPInstallment> installments = SIPCalculation.Buy(navs, D("2020-01-06"), 1, 3, 1000m, 0m, D("2020-03-31"), true);
			SortedList<DateTime, decimal> dividends = new SortedList<DateTime, decimal>
			{
				{ D("2019-12-20"), 5m },	// before the SIP
				{ D("2020-01-06"), 5m },	// the first instalment's day: not after it
				{ D("2020-01-20"), 1m },	// 100 units
				{ D("2020-02-06"), 0.5m },	// 150 units, that day's purchase included
				{ D("2020-03-20"), 2m },	// 190 units
				{ D("2020-04-20"), 5m }		// after today
			};

			SortedList<DateTime, decimal> received = SIPCalculation.DividendsReceived(installments, dividends, D("2020-03-31"));

			Assert.Equal("2020-01-20,2020-02-06,2020-03-20", Dates(received.Keys));
			Assert.Equal(new[] { 100m, 75m, 380m }, received.Values);
		}
		#endregion

		#region XIRR
		[Theory]
		// -1000 now and +1100 in a year: 10%.
		[InlineData(new[] { 0, 365 }, new[] { -1000.0, 1100.0 }, 10.0)]
		// +1210 in two years: 1000 * 1.1 * 1.1.
		[InlineData(new[] { 0, 730 }, new[] { -1000.0, 1210.0 }, 10.0)]
		// A loss: 900 back after a year.
		[InlineData(new[] { 0, 365 }, new[] { -1000.0, 900.0 }, -10.0)]
		// Two instalments of 1000 a year apart: 1000 * 1.21 + 1000 * 1.1 = 2310.
		[InlineData(new[] { 0, 365, 730 }, new[] { -1000.0, -1000.0, 2310.0 }, 10.0)]
		// A dividend of 100 and the value 1000 after a year: 10%.
		[InlineData(new[] { 0, 365, 365 }, new[] { -1000.0, 100.0, 1000.0 }, 10.0)]
		public void XIRRIsTheYearlyRateOfTheCashFlows(int[] days, double[] amounts, double expected)
		{
			List<DateTime> dates = days.Select(day => D("2021-01-01").AddDays(day)).ToList();

			Assert.Equal(expected, SIPCalculation.XIRR(dates, amounts), 6);
		}
		#endregion

		#region Comparison
		[Theory]
		// The NAV grows 10% a year, every day: each instalment earns 10% a year.
		[InlineData("XIRR", true, 10.0)]
		// The NAV stays at 10 and is 11 on the last day: the 12 instalments gain 10% in all.
		[InlineData("Absolute", false, 10.0)]
		public void TheComparisonReturnsOnItsBasis(string basis, bool growing, double expected)
		{
			DateTime first = D("2020-06-01");
			DateTime latest = D("2022-06-01");
			SortedList<DateTime, decimal> navs = new SortedList<DateTime, decimal>();
			for (DateTime date = first; date <= latest; date = date.AddDays(1))
			{
				decimal nav = growing ? Math.Round(10m * (decimal)Math.Pow(1.1, (date - first).TotalDays / 365), 4) : 10m;
				navs.Add(date, date == latest && !growing ? 11m : nav);
			}
			int installments;
			decimal invested;
			decimal value;

			decimal periodReturn = SIPPerformanceComparisonProcess.PeriodReturn(navs, 1, 1000m, SIPPerformanceComparisonProcess.IsAbsolute(basis), out installments, out invested, out value);

			Assert.Equal(12, installments);
			Assert.Equal(12000m, invested);
			Assert.Equal((decimal)expected, periodReturn);
		}
		#endregion
	}
}
