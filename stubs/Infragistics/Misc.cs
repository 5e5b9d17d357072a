// Replacement for the Infragistics label, button and group box, which no registry serves. Each
// derives from the nearest WinForms control; the style settings are plain properties.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { Default, Rectangle, RoundedSolid, RaisedInner }
	public enum GroupBoxCaptionAlignment { Near, Center, Justified }
	public enum GroupBoxViewStyle { Default, Standard, Office, Office2003 }

	public class UltraLabel : Label
	{
		public Appearance Appearance = new Appearance();
		public Appearance HotTrackAppearance;
		public UIElementBorderStyle BorderStyleInner;
		public UIElementBorderStyle BorderStyleOuter;
		public bool UseAppStyling;
		public DefaultableBoolean UseFlatMode;
		public DefaultableBoolean UseOsThemes;
	}

	public class UltraButton : Button
	{
		public Appearance Appearance = new Appearance();
	}

	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		public Appearance Appearance = new Appearance();
		public Appearance HeaderAppearance = new Appearance();
		public GroupBoxBorderStyle BorderStyle;
		public GroupBoxCaptionAlignment CaptionAlignment;
		public UIElementBorderStyle HeaderBorderStyle;
		public GroupBoxViewStyle ViewStyle;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
