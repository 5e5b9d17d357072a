// Stand-in for the sign-in service, which is not rebuilt here: the signed-in user is read from
// App.config (LicenseType and the common preferences EmaiSign1..EmaiSign5).
using System.Collections.Specialized;
using System.Configuration;

namespace Standins
{
	public class PreferenceCollection
	{
		private NameValueCollection values;

		public PreferenceCollection(NameValueCollection values)
		{
			this.values = values;
		}

		public object Item(string key)
		{
			return values[key];
		}
	}

	public class UserPreferences
	{
		public PreferenceCollection CommonPreferences;
	}

	public class ApplicationUser
	{
		public string LicenseType;
		public UserPreferences Preferences = new UserPreferences();

		/// <summary>
		/// The user signed in by SignIn.
		/// </summary>
		public static ApplicationUser Current;

		public static ApplicationUser SignIn()
		{
			Current = new ApplicationUser();
			Current.LicenseType = ConfigurationManager.AppSettings["LicenseType"];
			Current.Preferences.CommonPreferences = new PreferenceCollection(ConfigurationManager.AppSettings);
			return Current;
		}
	}
}
