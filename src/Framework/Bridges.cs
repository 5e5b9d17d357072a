/*
 * Factories for the MF bridges: each one keeps the DataLib it was given and passes it on to the
 * objects it creates. The pre-sale factory turns a REPreSale value into the report process behind
 * that screen and makes a new instance on every call.
 */
using System.Data;
using Bralerio.AppServices.Bridge.VMGold.MF;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.Shared.VMGold.MF;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
	public interface ILookUpBridge
	{
		DataTable LookUpData(MFLookUpType lookUpType);
		DataTable LookUpData(MFLookUpType lookUpType, DBParameters parameters);
	}
}

namespace Bralerio.AppServices.BridgeFactory.VMGold.MF
{
	public class LookUpBridgeFactory
	{
		private DataLib dataLib;

		public LookUpBridgeFactory(DataLib dataLib)
		{
			this.dataLib = dataLib;
		}

		public ILookUpBridge GetLookUpBridge()
		{
			return new LookUpBridge(dataLib);
		}
	}

	public class MFREPreSaleBridgeFactory
	{
		private DataLib dataLib;

		public MFREPreSaleBridgeFactory(DataLib dataLib)
		{
			this.dataLib = dataLib;
		}

		/// <summary>
		/// The process behind the pre-sale screen.
		/// </summary>
		public IReportProcess GetMFREPreSaleBridge(REPreSale rePreSale)
		{
			// Only the two processes that read fund data receive the DataLib. Any value not listed
			// here, not just the comparison screen, falls to the default branch.
			switch (rePreSale)
			{
				case REPreSale.TaxCalulator:
					return new TaxCalculatorProcess();
				case REPreSale.RetirementPlan:
					return new RetirementPlanProcess();
				case REPreSale.HistoricalSIP:
					return new HistoricalSIPProcess(dataLib);
				default:
					return new SIPPerformanceComparisonProcess(dataLib);
			}
		}
	}
}
