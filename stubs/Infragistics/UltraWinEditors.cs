// Replacement for the Infragistics editors, which no registry serves: the numeric editor, the
// text editor, the option set, the combo editor and the check editor. Each derives from the
// nearest WinForms control and does its real work; the style settings are plain properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Double }

	/// <summary>
	/// A text box that holds a number of its NumericType. It starts at 0; when Nullable, an empty
	/// box or a null value holds DBNull.Value and shows NullText.
	/// </summary>
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		#region Fields
		private object value = 0;
		private NumericType numericType = NumericType.Integer;
		private bool updating;

		public Appearance Appearance = new Appearance();
		public new UIElementBorderStyle BorderStyle;
		public EmbeddableElementDisplayStyle DisplayStyle;
		public bool Nullable;
		public string NullText = "";
		public object MinValue;
		public object MaxValue;
		public string MaskInput;
		public string FormatString;
		public char PromptChar;
		public MaskedEditTabNavigation TabNavigation;
		public MaskMode MaskDisplayMode;
		public ButtonAlignment SpinButtonAlignment;
		public bool UseAppStyling;
		public DefaultableBoolean UseFlatMode;
		public DefaultableBoolean UseOsThemes;

		public event EventHandler ValueChanged;
		#endregion

		public UltraNumericEditor()
		{
			ShowValue();
		}

		#region Properties
		public NumericType NumericType
		{
			get { return numericType; }
			set
			{
				numericType = value;
				if (this.value != DBNull.Value)
					this.value = ToNumber(this.value);
				ShowValue();
			}
		}

		public object Value
		{
			get { return value; }
			set
			{
				SetValue(value);
				ShowValue();
			}
		}
		#endregion

		#region Value handling
		private object ToNumber(object number)
		{
			if (numericType == NumericType.Integer)
				return Convert.ToInt32(number);
			return Convert.ToDouble(number);
		}

		private bool InRange(object number)
		{
			double amount = Convert.ToDouble(number);
			return (MinValue == null || amount >= Convert.ToDouble(MinValue))
				&& (MaxValue == null || amount <= Convert.ToDouble(MaxValue));
		}

		private void SetValue(object newValue)
		{
			object number;
			if (newValue == null || newValue == DBNull.Value)
				number = Nullable ? (object)DBNull.Value : ToNumber(0);
			else
			{
				number = ToNumber(newValue);
				if (MinValue != null && Convert.ToDouble(number) < Convert.ToDouble(MinValue))
					number = ToNumber(MinValue);
				if (MaxValue != null && Convert.ToDouble(number) > Convert.ToDouble(MaxValue))
					number = ToNumber(MaxValue);
			}
			if (!number.Equals(value))
			{
				value = number;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		private void ShowValue()
		{
			updating = true;
			if (value == DBNull.Value)
				Text = NullText;
			else if (!String.IsNullOrEmpty(FormatString))
				Text = ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
			else if (MaskInput != null && !MaskInput.Contains("."))
				Text = ((IFormattable)value).ToString("0", CultureInfo.CurrentCulture);
			else
				Text = Convert.ToString(value);
			updating = false;
		}

		/// <summary>
		/// Typed text becomes the value when it is a number within MinValue and MaxValue; other
		/// text is put back to the value.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (!updating)
			{
				double number;
				if (Text.Trim() == "")
					SetValue(null);
				else if (Double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) && InRange(number))
					SetValue(number);
				else
					ShowValue();
			}
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Only digits are typed, and a decimal point where the mask has one.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)
				&& !(e.KeyChar == '.' && MaskInput != null && MaskInput.Contains(".") && !Text.Contains(".")))
				e.Handled = true;
		}

		protected override void OnLeave(EventArgs e)
		{
			ShowValue();
			base.OnLeave(e);
		}
		#endregion

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ShowValue();
		}
	}

	/// <summary>
	/// A text box whose Value is its text.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public Appearance Appearance = new Appearance();
		public bool ShowOverflowIndicator;
		public DefaultableBoolean UseFlatMode;
		public DefaultableBoolean UseOsThemes;

		public object Value
		{
			get { return Text; }
			set { Text = Convert.ToString(value); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A row of radio buttons, one for each item; Value is the checked item's DataValue.
	/// </summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		#region Fields
		private int checkedIndex = -1;

		public readonly ValueListItemsCollection Items = new ValueListItemsCollection();
		public Appearance Appearance = new Appearance();
		public new UIElementBorderStyle BorderStyle;
		public Point ItemOrigin;
		public int ItemSpacingHorizontal;
		public int ItemSpacingVertical;
		public bool UseAppStyling;
		public DefaultableBoolean UseFlatMode;
		public DefaultableBoolean UseOsThemes;

		public event EventHandler ValueChanged;
		#endregion

		public UltraOptionSet()
		{
			Items.Changed += new EventHandler(Items_Changed);
		}

		#region Properties
		public int CheckedIndex
		{
			get { return checkedIndex; }
			set
			{
				if (value == checkedIndex)
					return;
				checkedIndex = value;
				foreach (RadioButton radio in Controls)
					radio.Checked = (int)radio.Tag == checkedIndex;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		public ValueListItem CheckedItem
		{
			get { return checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null; }
		}

		/// <summary>
		/// Setting it checks the item whose DataValue equals the value in that item's type.
		/// </summary>
		public object Value
		{
			get { return CheckedItem == null ? null : CheckedItem.DataValue; }
			set
			{
				int index = -1;
				for (int item = 0; item < Items.Count && value != null; item++)
				{
					if (Items[item].DataValue.Equals(Convert.ChangeType(value, Items[item].DataValue.GetType())))
						index = item;
				}
				CheckedIndex = index;
			}
		}
		#endregion

		private void Items_Changed(object sender, EventArgs e)
		{
			int left = ItemOrigin.X;
			Controls.Clear();
			for (int item = 0; item < Items.Count; item++)
			{
				RadioButton radio = new RadioButton();
				radio.Text = Items[item].DisplayText;
				radio.Tag = item;
				radio.Bounds = new Rectangle(left, ItemOrigin.Y, TextRenderer.MeasureText(radio.Text, Font).Width + 24, 18);
				radio.Checked = item == checkedIndex;
				radio.CheckedChanged += new EventHandler(Radio_CheckedChanged);
				Controls.Add(radio);
				left += radio.Width + ItemSpacingHorizontal;
			}
		}

		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio.Checked)
				CheckedIndex = (int)radio.Tag;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Items_Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A drop-down list of value list items; Value is the selected item's DataValue.
	/// </summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		public new readonly ValueListItemsCollection Items = new ValueListItemsCollection();
		public Appearance Appearance = new Appearance();
		public bool AutoComplete;
		public bool HasMRUList;
		public int MaxMRUItems;

		public UltraComboEditor()
		{
			Items.Changed += new EventHandler(Items_Changed);
		}

		public new DropDownStyle DropDownStyle
		{
			set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		public object Value
		{
			get { return SelectedIndex < 0 ? null : Items[SelectedIndex].DataValue; }
		}

		private void Items_Changed(object sender, EventArgs e)
		{
			base.Items.Clear();
			foreach (ValueListItem item in Items)
				base.Items.Add(item);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A check box; the Switch style shows it as a toggle button.
	/// </summary>
	public class UltraCheckEditor : CheckBox
	{
		public new Appearance Appearance = new Appearance();
		public DefaultableBoolean UseFlatMode;
		public DefaultableBoolean UseOsThemes;

		public EditCheckStyle Style
		{
			set { base.Appearance = value == EditCheckStyle.Switch ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal; }
		}
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskedEditTabNavigation { NextControl, NextSection }
	public enum MaskMode { Raw, IncludePromptChars }
}

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipInfo
	{
		public string ToolTipText;

		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			ToolTipText = toolTipText;
		}
	}

	/// <summary>
	/// Shows each control's tool tip text when the mouse rests on it.
	/// </summary>
	public class UltraToolTipManager : Component
	{
		private ToolTip toolTip = new ToolTip();

		public Control ContainingControl;
		public ToolTipDisplayStyle DisplayStyle;

		public UltraToolTipManager(IContainer container)
		{
			container.Add(this);
		}

		public void SetUltraToolTip(Control control, UltraToolTipInfo toolTipInfo)
		{
			toolTip.SetToolTip(control, toolTipInfo.ToolTipText);
		}
	}
}
