using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	public enum UltraTextBoxInputType { Normal, DecimalNonZero }

	public class UltraNumericEditorEx : UltraNumericEditor
	{
	}

	/// <summary>
	/// A text editor that, for DecimalNonZero, takes only digits and one decimal point.
	/// </summary>
	public class UltraTextBoxEx : UltraTextEditor
	{
		public UltraTextBoxInputType InputType;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (InputType == UltraTextBoxInputType.DecimalNonZero && !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)
				&& !(e.KeyChar == '.' && !Text.Contains(".")))
				e.Handled = true;
		}
	}

	/// <summary>
	/// A combo that also raises ValueChangedEx whenever its value changes, to null as well.
	/// </summary>
	public class UltraComboEx : UltraCombo
	{
		public delegate void ValueChangedExHandler(object sender, EventArgs e);

		public event ValueChangedExHandler ValueChangedEx;

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			if (ValueChangedEx != null)
				ValueChangedEx(this, e);
		}
	}

	public class UltraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
