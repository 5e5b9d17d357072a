using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Bralerio.Shared.DataAccess;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	/// <summary>
	/// Starts one screen, named by its class name.
	/// </summary>
	public class Program
	{
		public static readonly string[] Screens = { "EMICalculator", "TaxCalculator", "HistoricalSIP", "RetirementPlan", "ComparativeSIPPerformance" };

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0 || Array.IndexOf(Screens, args[0]) < 0)
			{
				Console.Error.WriteLine("Usage: PreSale.exe SCREEN, where SCREEN is one of: " + String.Join(", ", Screens));
				return 1;
			}
			Application.EnableVisualStyles();
			Application.Run(CreateScreen(args[0]));
			return 0;
		}

		/// <summary>
		/// Sets the culture, signs in the user and makes the screen; the report screens get the
		/// database from App.config.
		/// </summary>
		public static Form CreateScreen(string name)
		{
			// The screens build dates as day/month/year text and show amounts in rupees.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-IN");
			Standins.ApplicationUser.SignIn();
			if (name == "EMICalculator")
				return new EMICalculator();
			DataLib dataLib = new DataLib(ConfigurationManager.ConnectionStrings["VMGold"].ConnectionString);
			return (Form)Activator.CreateInstance(Type.GetType(typeof(Program).Namespace + "." + name), dataLib);
		}
	}
}
