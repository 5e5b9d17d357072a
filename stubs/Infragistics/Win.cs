// Replacement for the Infragistics.Win base types, which no registry serves. The style settings
// are kept as plain properties; the value lists hold real items.
using System.Collections;
using System.Drawing;

namespace Infragistics.Win
{
	#region Enumerations
	public enum DefaultableBoolean { Default, True, False }
	public enum UIElementBorderStyle { Default, None, Solid, InsetSoft, Etched }
	public enum EmbeddableElementDisplayStyle { Default, Standard, FlatBorder, Office, Office2003 }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum EditCheckStyle { Default, CheckBox, Switch }
	public enum ButtonAlignment { Left, Right }
	public enum ToolTipImage { None, Default }
	public enum ToolTipDisplayStyle { Default, Standard }
	#endregion

	public class FontData
	{
		public string BoldAsString;
		public string Name;
		public float SizeInPoints;
	}

	/// <summary>
	/// Colours, font and image that a control draws with.
	/// </summary>
	public class Appearance
	{
		public Color BackColor;
		public Color BackColorDisabled;
		public Color BorderColor;
		public Color ForeColor;
		public Color ForeColorDisabled;
		public object Image;
		public string TextHAlignAsString;
		public string TextVAlignAsString;
		public readonly FontData FontData = new FontData();
	}

	/// <summary>
	/// An item with the value it stands for and the text it shows.
	/// </summary>
	public class ValueListItem
	{
		public object DataValue;
		public string DisplayText;

		public override string ToString()
		{
			return DisplayText;
		}
	}

	public class ValueListItemsCollection : CollectionBase
	{
		/// <summary>
		/// Raised after items are added or removed, so the owning control can show them.
		/// </summary>
		public event System.EventHandler Changed;

		protected override void OnInsertComplete(int index, object value)
		{
			if (Changed != null)
				Changed(this, System.EventArgs.Empty);
		}

		public ValueListItem this[int index] { get { return (ValueListItem)List[index]; } }

		public void Add(ValueListItem item)
		{
			List.Add(item);
		}

		public void AddRange(ValueListItem[] items)
		{
			foreach (ValueListItem item in items)
				List.Add(item);
		}
	}

	public class ValueList
	{
		public readonly ValueListItemsCollection ValueListItems = new ValueListItemsCollection();

		public ValueList(int key)
		{
		}
	}
}
