using System.Configuration;
using System.IO;

namespace Bralerio.Shared.VMGold.MF
{
	public enum REPreSale { TaxCalulator, HistoricalSIP, RetirementPlan, SIPPerformanceComparison }

	public enum MFLookUpType { AMCLookUp, FundLookUp, ScheduleFrequency, REPreSaleFrequency, FundNamesForDirectTransactionReports }

	/// <summary>
	/// This installation's settings, read from App.config.
	/// </summary>
	public class Client
	{
		/// <summary>
		/// The folder of the licence type's reports under ReportServerPath, ending with a separator.
		/// </summary>
		public string GetServerPath(string licenseType)
		{
			return Path.Combine(ConfigurationManager.AppSettings["ReportServerPath"], licenseType) + Path.DirectorySeparatorChar;
		}
	}
}
