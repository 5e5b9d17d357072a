using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold.MF;

namespace Bralerio.AppServices.Bridge.VMGold.MF
{
	/// <summary>
	/// The lookup lists of the pre-sale screens, one parameterised query per lookup type.
	/// </summary>
	public class LookUpBridge : ILookUpBridge
	{
		#region Queries
		private const string amcLookUpSql =
			"select amc_id as \"LookUpID\", amc_name as \"LookupDescription\" " +
			"from amc order by amc_name";

		// lookupType is passed by the caller but selects nothing here.
		private const string fundLookUpSql =
			"select fund_id as \"FundID\", short_name as \"FundShorName\", full_name as \"FundFullName\", " +
			"inception_date as \"InceDate\" " +
			"from fund " +
			"where amc_id = cast(@amcID as integer) " +
			"and (cast(@fundID as integer) = 0 or fund_id = cast(@fundID as integer)) " +
			"order by short_name";

		private const string scheduleFrequencySql =
			"select lookup_id as \"LookUpID\", description as \"LookupDescription\" " +
			"from lookup where lookup_type = 'ScheduleFrequency' order by sort_order";

		private const string rePreSaleFrequencySql =
			"select lookup_id as \"LookUpID\", description as \"LookUpDescription\" " +
			"from lookup where lookup_type = 'REPreSaleFrequency' order by sort_order";

		private const string fundNamesForDirectTransactionReportsSql =
			"select false as \"Select\", f.fund_id as \"LookUpID\", f.short_name as \"LookUpDescription\", " +
			"a.amc_name as \"AMC\", f.fund_type as \"Fund Type\", f.fund_class as \"Fund Class\" " +
			"from fund f join amc a on a.amc_id = f.amc_id " +
			"order by a.amc_name, f.short_name";
		#endregion

		#region Fields
		private DataLib dataLib;
		#endregion

		#region Constructor
		public LookUpBridge(DataLib dataLib)
		{
			this.dataLib = dataLib;
		}
		#endregion

		#region Methods
		/// <summary>
		/// The rows of the lookup, without parameters.
		/// </summary>
		public DataTable LookUpData(MFLookUpType lookUpType)
		{
			return LookUpData(lookUpType, null);
		}

		/// <summary>
		/// The rows of the lookup; FundLookUp takes amcID, fundID (0 for all the AMC's funds) and lookupType.
		/// </summary>
		public DataTable LookUpData(MFLookUpType lookUpType, DBParameters parameters)
		{
			string sql;
			switch (lookUpType)
			{
				case MFLookUpType.AMCLookUp:
					sql = amcLookUpSql;
					break;
				case MFLookUpType.FundLookUp:
					sql = fundLookUpSql;
					break;
				case MFLookUpType.ScheduleFrequency:
					sql = scheduleFrequencySql;
					break;
				case MFLookUpType.REPreSaleFrequency:
					sql = rePreSaleFrequencySql;
					break;
				default:
					sql = fundNamesForDirectTransactionReportsSql;
					break;
			}
			return dataLib.GetDataTable(sql, parameters);
		}
		#endregion
	}
}
