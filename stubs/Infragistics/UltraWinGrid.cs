// Replacement for the Infragistics grid (UltraGrid) and combo (UltraCombo), which no registry
// serves. The grid is a UserControl holding a DataGridView bound to a DataView of its table, with a
// row of filter boxes under the column headers; the combo is a ComboBox filled from the rows of its
// table or view. Only the members the screens use are here; settings that only style are plain
// fields.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	#region Enumerations
	public enum AllowAddNew { Default, No }
	public enum AllowColMoving { Default, NotAllowed }
	public enum AllowRowSummaries { Default, False }
	public enum AutoFitStyle { Default, ExtendLastColumn }
	public enum CellClickAction { Default, RowSelect }
	public enum FilterOperatorDefaultValue { Default, Contains }
	public enum FilterUIType { Default, FilterRow }
	public enum FixedHeaderIndicator { Default, Button }
	public enum GroupBySummaryDisplayStyle { Default, SummaryCells }
	public enum HeaderClickAction { Default, SortMulti }
	public enum RowSelectorHeaderStyle { Default, ColumnChooserButtonWithSortIndicator }
	public enum RowSelectorNumberStyle { Default, RowIndex }
	public enum RowSizing { Default, Fixed }
	public enum ScrollBounds { Default, ScrollToFill }
	public enum SelectType { Default, Single, Extended }
	public enum SupportDataErrorInfo { Default, RowsAndCells }
	public enum TipStyle { Default, Show, Hide }

	/// <summary>
	/// How a column sorts: Ascending sorts the rows by it; Disabled keeps the user from sorting by it
	/// and leaves the order alone; None lets a header click sort.
	/// </summary>
	public enum SortIndicator { None, Ascending, Disabled }
	#endregion

	#region Layout
	/// <summary>
	/// The settings of a grid or combo: its bands (Bands[0] holds the columns of the bound table once
	/// a data source is set) and the defaults in Override. Changes are reported to the owning
	/// control, which shows them.
	/// </summary>
	public class UltraGridLayout
	{
		public string Key;
		public AutoFitStyle AutoFitStyle;
		public Appearance CaptionAppearance;
		public DefaultableBoolean CaptionVisible;
		public int MaxColScrollRegions;
		public int MaxRowScrollRegions;
		public ScrollBounds ScrollBounds;
		public bool UseFixedHeaders;
		public readonly ValueListsCollection ValueLists = new ValueListsCollection();
		public readonly UltraGridOverride Override;
		public readonly BandsCollection Bands;

		/// <summary>
		/// Raised when a setting that the owning control shows changes.
		/// </summary>
		internal event EventHandler Changed;

		public UltraGridLayout() : this("")
		{
		}

		public UltraGridLayout(string key)
		{
			Key = key;
			Override = new UltraGridOverride(this);
			Bands = new BandsCollection(this);
		}

		/// <summary>
		/// The bands the designer adds; the same collection as Bands.
		/// </summary>
		public BandsCollection BandsSerializer
		{
			get { return Bands; }
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Makes Bands[0] describe the columns of the table (none when it is null) with no filters.
		/// </summary>
		internal UltraGridBand Bind(DataTable table)
		{
			if (Bands.Count == 0)
				Bands.Add(new UltraGridBand("", -1));
			UltraGridBand band = Bands[0];
			band.Columns.Reset(band, table);
			band.ColumnFilters.Reset();
			return band;
		}
	}

	public class BandsCollection
	{
		private readonly UltraGridLayout layout;
		private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

		internal BandsCollection(UltraGridLayout layout)
		{
			this.layout = layout;
		}

		public UltraGridBand this[int index] { get { return bands[index]; } }

		internal int Count { get { return bands.Count; } }

		public void Add(UltraGridBand band)
		{
			band.Layout = layout;
			bands.Add(band);
		}
	}

	public class ValueListsCollection
	{
		private readonly List<ValueList> lists = new List<ValueList>();

		public void AddRange(ValueList[] valueLists)
		{
			lists.AddRange(valueLists);
		}
	}

	/// <summary>
	/// Behaviour and style defaults. Only AllowRowFiltering acts (it shows the grid's filter row);
	/// the grid is always read-only with whole-row, extended selection, which is what the other
	/// settings ask for on these screens.
	/// </summary>
	public class UltraGridOverride
	{
		private readonly UltraGridLayout layout;
		private DefaultableBoolean allowRowFiltering;

		public AllowAddNew AllowAddNew;
		public AllowColMoving AllowColMoving;
		public DefaultableBoolean AllowDelete;
		public DefaultableBoolean AllowGroupBy;
		public AllowRowSummaries AllowRowSummaries;
		public DefaultableBoolean AllowUpdate;
		public CellClickAction CellClickAction;
		public FilterOperatorDefaultValue FilterOperatorDefaultValue;
		public FilterUIType FilterUIType;
		public Appearance FixedHeaderAppearance;
		public FixedHeaderIndicator FixedHeaderIndicator;
		public Appearance FixedRowAppearance;
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle;
		public Appearance HeaderAppearance;
		public HeaderClickAction HeaderClickAction;
		public Appearance RowSelectorHeaderAppearance;
		public RowSelectorHeaderStyle RowSelectorHeaderStyle;
		public RowSelectorNumberStyle RowSelectorNumberStyle;
		public int RowSelectorWidth;
		public RowSizing RowSizing;
		public SelectType SelectTypeCol;
		public SelectType SelectTypeRow;
		public SupportDataErrorInfo SupportDataErrorInfo;
		public TipStyle TipStyleScroll;

		internal UltraGridOverride(UltraGridLayout layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// While True the grid shows a filter row above its rows: text typed in a column's box keeps
		/// the rows whose value in that column contains it, ignoring case. Turning it off hides the
		/// row but keeps the typed filters (ColumnFilters.ClearAllFilters drops them).
		/// </summary>
		public DefaultableBoolean AllowRowFiltering
		{
			get { return allowRowFiltering; }
			set
			{
				allowRowFiltering = value;
				if (layout != null)
					layout.OnChanged();
			}
		}
	}

	public class UltraGridCardSettings
	{
		public int MaxCardAreaCols;
		public int MaxCardAreaRows;
		public bool ShowCaption;
	}

	/// <summary>
	/// One level of rows: its columns, the filters typed for them and its own style settings.
	/// </summary>
	public class UltraGridBand
	{
		internal UltraGridLayout Layout;
		public readonly UltraGridCardSettings CardSettings = new UltraGridCardSettings();
		public readonly UltraGridOverride Override = new UltraGridOverride(null);
		public readonly ColumnsCollection Columns = new ColumnsCollection();
		public readonly ColumnFiltersCollection ColumnFilters;
		public bool HeaderVisible;
		public bool ColHeadersVisible;

		public UltraGridBand(string key, int parentIndex)
		{
			ColumnFilters = new ColumnFiltersCollection(this);
		}

		internal void OnChanged()
		{
			if (Layout != null)
				Layout.OnChanged();
		}
	}

	/// <summary>
	/// The columns of a band, found by key (ignoring case) or by position.
	/// </summary>
	public class ColumnsCollection
	{
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

		public UltraGridColumn this[int index] { get { return columns[index]; } }

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(key);
				if (column == null)
					throw new ArgumentException("The band has no column '" + key + "'.", "key");
				return column;
			}
		}

		internal IEnumerable<UltraGridColumn> All { get { return columns; } }

		internal UltraGridColumn Find(string key)
		{
			foreach (UltraGridColumn column in columns)
				if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
					return column;
			return null;
		}

		internal void Reset(UltraGridBand band, DataTable table)
		{
			columns.Clear();
			if (table != null)
				foreach (DataColumn dataColumn in table.Columns)
					columns.Add(new UltraGridColumn(band, dataColumn.ColumnName));
		}
	}

	/// <summary>
	/// A column of a band. Setting a property shows it at once in the owning control.
	/// </summary>
	public class UltraGridColumn
	{
		private bool hidden;
		private int width;
		private SortIndicator sortIndicator;

		internal readonly UltraGridBand Band;
		internal readonly string Key;
		public readonly ColumnHeader Header;

		internal UltraGridColumn(UltraGridBand band, string key)
		{
			Band = band;
			Key = key;
			Header = new ColumnHeader(this);
		}

		public bool Hidden
		{
			get { return hidden; }
			set { hidden = value; Band.OnChanged(); }
		}

		/// <summary>
		/// The width in pixels; 0 until set, which leaves the control's own width.
		/// </summary>
		public int Width
		{
			get { return width; }
			set { width = value; Band.OnChanged(); }
		}

		public SortIndicator SortIndicator
		{
			get { return sortIndicator; }
			set { sortIndicator = value; Band.OnChanged(); }
		}
	}

	public class ColumnHeader
	{
		private readonly UltraGridColumn column;
		private string caption;
		private bool isFixed;
		private static int fixedCount;

		/// <summary>
		/// When Fixed was last set, so that fixed columns lead in the order they were fixed.
		/// </summary>
		internal int FixedOrder;

		internal ColumnHeader(UltraGridColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// The header text; the column's key until set.
		/// </summary>
		public string Caption
		{
			get { return caption ?? column.Key; }
			set { caption = value; column.Band.OnChanged(); }
		}

		/// <summary>
		/// A fixed column moves to the left and stays in view while the others scroll sideways.
		/// </summary>
		public bool Fixed
		{
			get { return isFixed; }
			set
			{
				isFixed = value;
				FixedOrder = ++fixedCount;
				column.Band.OnChanged();
			}
		}
	}

	/// <summary>
	/// The filter text typed for each column of a band (keys ignore case).
	/// </summary>
	public class ColumnFiltersCollection
	{
		private readonly UltraGridBand band;
		private readonly Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal ColumnFiltersCollection(UltraGridBand band)
		{
			this.band = band;
		}

		/// <summary>
		/// Drops every typed filter, so every row shows again.
		/// </summary>
		public void ClearAllFilters()
		{
			if (texts.Count == 0)
				return;
			texts.Clear();
			band.OnChanged();
		}

		internal string GetText(string key)
		{
			string text;
			return texts.TryGetValue(key, out text) ? text : "";
		}

		internal void SetText(string key, string text)
		{
			if (GetText(key) == text)
				return;
			if (string.IsNullOrEmpty(text))
				texts.Remove(key);
			else
				texts[key] = text;
			band.OnChanged();
		}

		internal void Reset()
		{
			texts.Clear();
		}

		/// <summary>
		/// A DataView row filter keeping the rows whose value, as text, contains each typed text.
		/// LIKE ignores case as the tables leave CaseSensitive false.
		/// </summary>
		internal string ToRowFilter()
		{
			StringBuilder filter = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in texts)
			{
				if (filter.Length > 0)
					filter.Append(" AND ");
				filter.Append("CONVERT([").Append(pair.Key.Replace("\\", "\\\\").Replace("]", "\\]"))
					.Append("], 'System.String') LIKE '%");
				foreach (char c in pair.Value)
				{
					if (c == '[' || c == ']' || c == '*' || c == '%')
						filter.Append('[').Append(c).Append(']');
					else if (c == '\'')
						filter.Append("''");
					else
						filter.Append(c);
				}
				filter.Append("%'");
			}
			return filter.ToString();
		}
	}
	#endregion

	#region Rows and cells
	/// <summary>
	/// What a row asks of the grid or combo that shows it.
	/// </summary>
	internal interface IRowOwner
	{
		int IndexOf(DataRow row);
		bool IsSelected(DataRow row);
		void SetSelected(DataRow row, bool selected);
	}

	/// <summary>
	/// A row of a grid or combo, standing for one DataRow of the bound table.
	/// </summary>
	public class UltraGridRow
	{
		private readonly IRowOwner owner;
		internal readonly DataRow DataRow;
		public readonly CellsCollection Cells;

		internal UltraGridRow(IRowOwner owner, DataRow dataRow)
		{
			this.owner = owner;
			DataRow = dataRow;
			Cells = new CellsCollection(dataRow);
		}

		/// <summary>
		/// The row's position among the rows shown now; -1 once it is gone.
		/// </summary>
		public int Index
		{
			get { return owner.IndexOf(DataRow); }
		}

		public bool Selected
		{
			get { return owner.IsSelected(DataRow); }
			set { owner.SetSelected(DataRow, value); }
		}

		/// <summary>
		/// Deletes the row from the table; no question is ever asked.
		/// </summary>
		public bool Delete(bool displayPrompt)
		{
			if (DataRow.RowState == DataRowState.Deleted || DataRow.RowState == DataRowState.Detached)
				return false;
			DataRow.Delete();
			return true;
		}
	}

	/// <summary>
	/// The cells of a row by column key (ignoring case).
	/// </summary>
	public class CellsCollection
	{
		private readonly DataRow row;

		internal CellsCollection(DataRow row)
		{
			this.row = row;
		}

		public UltraGridCell this[string key]
		{
			get
			{
				DataColumn column = row.Table.Columns[key];
				if (column == null)
					throw new ArgumentException("The row has no column '" + key + "'.", "key");
				return new UltraGridCell(row, column);
			}
		}
	}

	public class UltraGridCell
	{
		private readonly DataRow row;
		private readonly DataColumn column;

		internal UltraGridCell(DataRow row, DataColumn column)
		{
			this.row = row;
			this.column = column;
		}

		/// <summary>
		/// The value in the table.
		/// </summary>
		public object Value
		{
			get { return row[column]; }
		}
	}
	#endregion

	#region UltraGrid
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

	public class DoubleClickRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;

		public DoubleClickRowEventArgs(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridRow Row { get { return row; } }
	}

	/// <summary>
	/// The rows a grid shows now, in the order shown. Rows hidden by a filter are not among them,
	/// so Count drops as a filter hides rows and Index is the position among the rows shown.
	/// </summary>
	public class RowsCollection
	{
		private readonly UltraGrid grid;

		internal RowsCollection(UltraGrid grid)
		{
			this.grid = grid;
		}

		public int Count { get { return grid.View == null ? 0 : grid.View.Count; } }

		public UltraGridRow this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
					throw new ArgumentOutOfRangeException("index");
				return new UltraGridRow(grid, grid.View[index].Row);
			}
		}
	}

	public class Selected
	{
		public readonly SelectedRowsCollection Rows;

		internal Selected(UltraGrid grid)
		{
			Rows = new SelectedRowsCollection(grid);
		}
	}

	public class SelectedRowsCollection
	{
		private readonly UltraGrid grid;

		internal SelectedRowsCollection(UltraGrid grid)
		{
			this.grid = grid;
		}

		/// <summary>
		/// A snapshot of the selected rows in the order shown; rows may be deleted while walking it.
		/// </summary>
		public UltraGridRow[] All
		{
			get
			{
				List<UltraGridRow> rows = new List<UltraGridRow>();
				for (int i = 0; i < grid.Rows.Count; i++)
					if (grid.IsSelectedAt(i))
						rows.Add(grid.Rows[i]);
				return rows.ToArray();
			}
		}

		public void Clear()
		{
			grid.Inner.ClearSelection();
		}
	}

	/// <summary>
	/// A read-only grid of a DataTable's rows with whole-row, extended selection. It follows rows
	/// added to and deleted from the table, sorts by the columns whose SortIndicator is Ascending,
	/// and, while Override.AllowRowFiltering is True, shows a filter row of text boxes under the
	/// column headers.
	/// </summary>
	public class UltraGrid : UserControl, ISupportInitialize, IRowOwner
	{
		private readonly DataGridView grid;
		private readonly UltraGridLayout layout = new UltraGridLayout();
		private readonly RowsCollection rows;
		private readonly Selected selected;
		private readonly int headerHeight;
		private object dataSource;
		private DataView view;
		private string indicatorSort = "";
		private Dictionary<DataGridViewColumn, TextBox> filterBoxes;
		private bool applying;

		public event DoubleClickRowEventHandler DoubleClickRow;

		public UltraGrid()
		{
			grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.BorderStyle = BorderStyle.None;
			grid.BackgroundColor = System.Drawing.SystemColors.Window;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = true;
			grid.RowHeadersWidth = 20;
			grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grid.AutoGenerateColumns = false;
			// Its own binding context: the rows exist as soon as the table is bound, even before
			// the grid is on a form, and no other control shares its position.
			grid.BindingContext = new BindingContext();
			headerHeight = grid.ColumnHeadersHeight;
			grid.CellDoubleClick += GridCellDoubleClick;
			grid.CellPainting += GridCellPainting;
			grid.Scroll += delegate { PlaceFilterBoxes(); };
			grid.ColumnWidthChanged += delegate { PlaceFilterBoxes(); };
			grid.ColumnStateChanged += delegate { PlaceFilterBoxes(); };
			grid.SizeChanged += delegate { PlaceFilterBoxes(); };
			Controls.Add(grid);
			BorderStyle = BorderStyle.FixedSingle;
			rows = new RowsCollection(this);
			selected = new Selected(this);
			layout.Changed += delegate { ApplyLayout(); };
		}

		#region Public surface
		/// <summary>
		/// The DataTable shown. Setting it rebuilds the columns of Bands[0] and drops the filters.
		/// </summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				ShowFilterRow(false);
				dataSource = value;
				DataTable table = value as DataTable;
				if (value != null && table == null)
					throw new NotSupportedException("UltraGrid binds to a DataTable.");
				view = table == null ? null : new DataView(table);
				indicatorSort = "";
				UltraGridBand band = layout.Bind(table);
				grid.DataSource = null;
				grid.Columns.Clear();
				if (view != null)
					BuildColumns(ColumnOrder(band));
				grid.DataSource = view;
				ApplyLayout();
			}
		}

		public UltraGridLayout DisplayLayout { get { return layout; } }

		public RowsCollection Rows { get { return rows; } }

		public Selected Selected { get { return selected; } }

		/// <summary>
		/// The row holding the current cell. Setting it leaves the selection as it was.
		/// </summary>
		public UltraGridRow ActiveRow
		{
			get
			{
				DataGridViewRow current = grid.CurrentRow;
				if (current == null || current.Index >= rows.Count)
					return null;
				return rows[current.Index];
			}
			set
			{
				int index = value == null ? -1 : IndexOf(value.DataRow);
				DataGridViewColumn column = null;
				foreach (DataGridViewColumn gridColumn in grid.Columns)
					if (gridColumn.Visible && (column == null || gridColumn.DisplayIndex < column.DisplayIndex))
						column = gridColumn;
				List<int> selection = new List<int>();
				foreach (DataGridViewRow row in grid.SelectedRows)
					selection.Add(row.Index);
				grid.CurrentCell = index < 0 || column == null || index >= grid.Rows.Count ? null : grid.Rows[index].Cells[column.Index];
				grid.ClearSelection();
				foreach (int i in selection)
					if (i < grid.Rows.Count)
						grid.Rows[i].Selected = true;
			}
		}

		/// <summary>
		/// Commits any pending edit to the table.
		/// </summary>
		public void UpdateData()
		{
			grid.EndEdit();
			if (view != null)
				grid.BindingContext[view].EndCurrentEdit();
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
		#endregion

		#region Rows
		internal DataView View { get { return view; } }

		internal DataGridView Inner { get { return grid; } }

		internal bool IsSelectedAt(int index)
		{
			return index >= 0 && index < grid.Rows.Count && grid.Rows[index].Selected;
		}

		internal int IndexOf(DataRow row)
		{
			if (view != null)
				for (int i = 0; i < view.Count; i++)
					if (view[i].Row == row)
						return i;
			return -1;
		}

		int IRowOwner.IndexOf(DataRow row)
		{
			return IndexOf(row);
		}

		bool IRowOwner.IsSelected(DataRow row)
		{
			return IsSelectedAt(IndexOf(row));
		}

		void IRowOwner.SetSelected(DataRow row, bool value)
		{
			int index = IndexOf(row);
			if (index >= 0 && index < grid.Rows.Count)
				grid.Rows[index].Selected = value;
		}

		private void GridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < rows.Count && DoubleClickRow != null)
				DoubleClickRow(this, new DoubleClickRowEventArgs(rows[e.RowIndex]));
		}
		#endregion

		#region Layout
		/// <summary>
		/// Shows Bands[0]'s column settings, the sort and the filters in the inner grid.
		/// </summary>
		private void ApplyLayout()
		{
			if (view == null || applying)
				return;
			applying = true;
			try
			{
				UltraGridBand band = layout.Bands[0];
				List<UltraGridColumn> order = ColumnOrder(band);
				bool sameOrder = order.Count == grid.Columns.Count;
				for (int i = 0; sameOrder && i < order.Count; i++)
					sameOrder = grid.Columns[i].DataPropertyName == order[i].Key;
				if (!sameOrder)
					BuildColumns(order);
				List<string> sort = new List<string>();
				for (int i = 0; i < order.Count; i++)
				{
					UltraGridColumn column = order[i];
					DataGridViewColumn gridColumn = grid.Columns[i];
					gridColumn.Visible = !column.Hidden;
					if (column.Width > 0)
						gridColumn.Width = column.Width;
					gridColumn.HeaderText = column.Header.Caption;
					gridColumn.Frozen = column.Header.Fixed;
					if (column.SortIndicator == SortIndicator.Ascending)
					{
						gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
						gridColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
						sort.Add("[" + column.Key.Replace("\\", "\\\\").Replace("]", "\\]") + "] ASC");
					}
					else
						gridColumn.SortMode = column.SortIndicator == SortIndicator.Disabled ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
				}

				string sortText = string.Join(", ", sort.ToArray());
				if (sortText != indicatorSort)
				{
					indicatorSort = sortText;
					view.Sort = sortText;
				}
				string filter = band.ColumnFilters.ToRowFilter();
				if (view.RowFilter != filter)
					view.RowFilter = filter;
				ShowFilterRow(layout.Override.AllowRowFiltering == DefaultableBoolean.True);
			}
			finally
			{
				applying = false;
			}
		}

		/// <summary>
		/// The columns in the order shown: fixed ones first, in the order they were fixed, then the
		/// others in the table's order.
		/// </summary>
		private static List<UltraGridColumn> ColumnOrder(UltraGridBand band)
		{
			List<UltraGridColumn> columns = new List<UltraGridColumn>(band.Columns.All);
			List<UltraGridColumn> order = columns.FindAll(delegate(UltraGridColumn c) { return c.Header.Fixed; });
			order.Sort(delegate(UltraGridColumn a, UltraGridColumn b) { return a.Header.FixedOrder.CompareTo(b.Header.FixedOrder); });
			order.AddRange(columns.FindAll(delegate(UltraGridColumn c) { return !c.Header.Fixed; }));
			return order;
		}

		/// <summary>
		/// Makes the inner grid's columns in the given order. Columns are made here rather than
		/// reordered through DisplayIndex, which Mono's DataGridView does not keep reliably.
		/// </summary>
		private void BuildColumns(List<UltraGridColumn> order)
		{
			ShowFilterRow(false);
			grid.Columns.Clear();
			foreach (UltraGridColumn column in order)
			{
				DataGridViewColumn gridColumn = new DataGridViewTextBoxColumn();
				gridColumn.Name = column.Key;
				gridColumn.DataPropertyName = column.Key;
				gridColumn.HeaderText = column.Key;
				grid.Columns.Add(gridColumn);
			}
		}
		#endregion

		#region Filter row
		/// <summary>
		/// Shows or hides the filter boxes, making the header band taller to hold them.
		/// </summary>
		private void ShowFilterRow(bool show)
		{
			if (show && filterBoxes == null)
			{
				filterBoxes = new Dictionary<DataGridViewColumn, TextBox>();
				int filterHeight = 0;
				foreach (DataGridViewColumn gridColumn in grid.Columns)
				{
					TextBox box = new TextBox();
					box.BorderStyle = BorderStyle.FixedSingle;
					box.Tag = gridColumn.DataPropertyName;
					box.TextChanged += FilterBoxTextChanged;
					filterBoxes.Add(gridColumn, box);
					Controls.Add(box);
					box.BringToFront();
					filterHeight = box.Height;
				}
				grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
				grid.ColumnHeadersHeight = headerHeight + filterHeight;
			}
			else if (!show && filterBoxes != null)
			{
				foreach (TextBox box in filterBoxes.Values)
				{
					Controls.Remove(box);
					box.Dispose();
				}
				filterBoxes = null;
				grid.ColumnHeadersHeight = headerHeight;
			}
			PlaceFilterBoxes();
		}

		/// <summary>
		/// Puts each column's box under its header and shows the filter text kept for it.
		/// </summary>
		private void PlaceFilterBoxes()
		{
			if (filterBoxes == null)
				return;
			UltraGridBand band = layout.Bands[0];
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>(filterBoxes.Keys);
			columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
			int x = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
			int frozenRight = x;
			foreach (DataGridViewColumn gridColumn in columns)
			{
				TextBox box = filterBoxes[gridColumn];
				string text = band.ColumnFilters.GetText((string)box.Tag);
				if (box.Text != text)
					box.Text = text;
				if (!gridColumn.Visible)
				{
					box.Visible = false;
					continue;
				}
				int left = gridColumn.Frozen ? x : x - grid.HorizontalScrollingOffset;
				int right = left + gridColumn.Width;
				x += gridColumn.Width;
				if (gridColumn.Frozen)
					frozenRight = right;
				else
					left = Math.Max(left, frozenRight);
				right = Math.Min(right, grid.Width);
				box.Visible = right - left > 4;
				box.SetBounds(left, headerHeight, Math.Max(right - left, 1), box.Height);
			}
		}

		/// <summary>
		/// While the filter row shows, draws each header's caption (and sort arrow) in the top part
		/// of the header band, above the filter boxes.
		/// </summary>
		private void GridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (filterBoxes == null || e.RowIndex != -1 || e.ColumnIndex < 0)
				return;
			DataGridViewColumn gridColumn = grid.Columns[e.ColumnIndex];
			Rectangle bounds = e.CellBounds;
			e.PaintBackground(bounds, false);
			Rectangle textBounds = new Rectangle(bounds.X + 3, bounds.Y, bounds.Width - 6, headerHeight);
			bool sorted = gridColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending;
			if (sorted)
			{
				textBounds.Width -= 10;
				int x = textBounds.Right + 2, y = bounds.Y + headerHeight / 2 - 2;
				using (Brush brush = new SolidBrush(grid.ColumnHeadersDefaultCellStyle.ForeColor))
					e.Graphics.FillPolygon(brush, new Point[] { new Point(x, y + 4), new Point(x + 8, y + 4), new Point(x + 4, y) });
			}
			TextRenderer.DrawText(e.Graphics, gridColumn.HeaderText, grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, textBounds,
				grid.ColumnHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
			e.Handled = true;
		}

		private void FilterBoxTextChanged(object sender, EventArgs e)
		{
			TextBox box = (TextBox)sender;
			layout.Bands[0].ColumnFilters.SetText((string)box.Tag, box.Text);
		}
		#endregion
	}
	#endregion

	#region UltraCombo
	public class LayoutsCollection
	{
		private readonly List<UltraGridLayout> layouts = new List<UltraGridLayout>();

		public void Add(UltraGridLayout layout)
		{
			layouts.Add(layout);
		}
	}

	/// <summary>
	/// A drop-down list of the rows of a DataTable or DataView (honouring its RowFilter), showing
	/// DisplayMember and giving ValueMember as Value; an unset member stands for the first column.
	/// Nothing is selected until Value or Text is set or the user picks or types a row.
	/// </summary>
	public class UltraCombo : ComboBox, ISupportInitialize, IRowOwner
	{
		/// <summary>
		/// A row as the list holds it.
		/// </summary>
		private sealed class Item
		{
			public readonly DataRow Row;
			public readonly string Text;

			public Item(DataRow row, string text)
			{
				Row = row;
				Text = text;
			}

			public override string ToString()
			{
				return Text;
			}
		}

		private readonly UltraGridLayout layout = new UltraGridLayout();
		private readonly LayoutsCollection layouts = new LayoutsCollection();
		private readonly bool ready;
		private object dataSource;
		private DataView view;
		private string displayMember = "";
		private string valueMember = "";
		private DataColumn displayColumn;
		private DataColumn valueColumn;
		private DataRow selectedRow;
		private object lastValue;
		private bool syncing;

		public Appearance Appearance = new Appearance();
		public DefaultableBoolean AllowNull;
		public CharacterCasing CharacterCasing;
		public EmbeddableElementDisplayStyle DisplayStyle;
		public bool LimitToList;
		public string NullText = "";
		public DefaultableBoolean UseOsThemes;

		/// <summary>
		/// Raised whenever Value changes, by code or by the user.
		/// </summary>
		public event EventHandler ValueChanged;

		public UltraCombo()
		{
			layout.Changed += delegate { Rebuild(); };
			ready = true;
		}

		#region Binding
		/// <summary>
		/// A DataTable or DataView. Setting it rebinds; the selection stays only if its row is in
		/// the new source.
		/// </summary>
		public new object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				view = value as DataView;
				if (view == null && value is DataTable)
					view = new DataView((DataTable)value);
				if (value != null && view == null)
					throw new NotSupportedException("UltraCombo binds to a DataTable or DataView.");
				layout.Bind(view == null ? null : view.Table);
				Rebuild();
			}
		}

		public new string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value ?? ""; Rebuild(); }
		}

		public new string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value ?? ""; Rebuild(); }
		}

		public UltraGridLayout DisplayLayout { get { return layout; } }

		public LayoutsCollection Layouts { get { return layouts; } }

		/// <summary>
		/// Refills the list from the source, sorted by the columns whose SortIndicator is
		/// Ascending, and selects the row selected before if it is still there.
		/// </summary>
		private void Rebuild()
		{
			if (syncing)
				return;
			DataTable table = view == null ? null : view.Table;
			displayColumn = FindColumn(table, displayMember);
			valueColumn = FindColumn(table, valueMember);
			List<DataRow> list = new List<DataRow>();
			if (view != null)
				foreach (DataRowView rowView in view)
					list.Add(rowView.Row);
			if (table != null && layout.Bands.Count > 0)
				foreach (UltraGridColumn column in layout.Bands[0].Columns.All)
					if (column.SortIndicator == SortIndicator.Ascending)
					{
						DataColumn sortColumn = table.Columns[column.Key];
						List<DataRow> unsorted = new List<DataRow>(list);
						list.Sort(delegate(DataRow a, DataRow b)
						{
							int order = CompareValues(a[sortColumn], b[sortColumn]);
							return order != 0 ? order : unsorted.IndexOf(a).CompareTo(unsorted.IndexOf(b));
						});
						break;
					}
			syncing = true;
			try
			{
				BeginUpdate();
				Items.Clear();
				foreach (DataRow row in list)
					Items.Add(new Item(row, DisplayText(row)));
				EndUpdate();
			}
			finally
			{
				syncing = false;
			}
			SelectRow(list.Contains(selectedRow) ? selectedRow : null);
		}

		private static DataColumn FindColumn(DataTable table, string member)
		{
			if (table == null || table.Columns.Count == 0)
				return null;
			return (member.Length > 0 ? table.Columns[member] : null) ?? table.Columns[0];
		}

		private static int CompareValues(object a, object b)
		{
			if (a is DBNull || b is DBNull)
				return (b is DBNull ? 0 : -1) - (a is DBNull ? 0 : -1);
			if (a is string && b is string)
				return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
			return System.Collections.Comparer.Default.Compare(a, b);
		}

		private string DisplayText(DataRow row)
		{
			return displayColumn == null ? "" : Convert.ToString(row[displayColumn], CultureInfo.CurrentCulture);
		}
		#endregion

		#region Selection and value
		/// <summary>
		/// The selected row's value column; null when nothing is selected. Setting it selects the
		/// row whose value equals it once converted to the column's type, or nothing.
		/// </summary>
		public object Value
		{
			get
			{
				if (selectedRow == null || valueColumn == null || selectedRow.RowState == DataRowState.Deleted || selectedRow.RowState == DataRowState.Detached)
					return null;
				return selectedRow[valueColumn];
			}
			set { SelectRow(FindByValue(value)); }
		}

		/// <summary>
		/// The text shown. Setting it selects the row showing that text; "" clears the selection.
		/// </summary>
		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (!ready)
				{
					base.Text = value;
					return;
				}
				SelectRow(FindByText(value));
			}
		}

		/// <summary>
		/// The selected row; null when nothing is selected.
		/// </summary>
		public UltraGridRow SelectedRow
		{
			get { return selectedRow == null ? null : new UltraGridRow(this, selectedRow); }
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private DataRow FindByValue(object value)
		{
			if (value == null || value is DBNull || valueColumn == null)
				return null;
			object key;
			try
			{
				key = Convert.ChangeType(value, valueColumn.DataType, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return null;
			}
			foreach (Item item in Items)
				if (Equals(item.Row[valueColumn], key))
					return item.Row;
			return null;
		}

		private DataRow FindByText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			foreach (Item item in Items)
				if (item.Text == text)
					return item.Row;
			foreach (Item item in Items)
				if (string.Equals(item.Text, text, StringComparison.CurrentCultureIgnoreCase))
					return item.Row;
			return null;
		}

		private int IndexOfItem(DataRow row)
		{
			for (int i = 0; i < Items.Count; i++)
				if (((Item)Items[i]).Row == row)
					return i;
			return -1;
		}

		/// <summary>
		/// Selects the row (null for none), shows its text and raises ValueChanged if Value changed.
		/// </summary>
		private void SelectRow(DataRow row)
		{
			selectedRow = row;
			syncing = true;
			try
			{
				SelectedIndex = IndexOfItem(row);
				base.Text = row == null ? "" : DisplayText(row);
			}
			finally
			{
				syncing = false;
			}
			RaiseIfValueChanged();
		}

		private void RaiseIfValueChanged()
		{
			object value = Value;
			if (Equals(value, lastValue))
				return;
			lastValue = value;
			OnValueChanged(EventArgs.Empty);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (syncing || !ready)
				return;
			selectedRow = SelectedIndex >= 0 ? ((Item)Items[SelectedIndex]).Row : null;
			RaiseIfValueChanged();
		}

		/// <summary>
		/// Typing selects the row whose text was typed, and nothing while the text matches none.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (syncing || !ready)
				return;
			if (selectedRow == null || DisplayText(selectedRow) != base.Text)
				selectedRow = FindByText(base.Text);
			RaiseIfValueChanged();
		}

		/// <summary>
		/// On leaving, the text becomes the selected row's text; text matching no row is dropped.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (selectedRow != null || LimitToList)
				SelectRow(selectedRow);
		}

		int IRowOwner.IndexOf(DataRow row)
		{
			return IndexOfItem(row);
		}

		bool IRowOwner.IsSelected(DataRow row)
		{
			return row == selectedRow;
		}

		void IRowOwner.SetSelected(DataRow row, bool selected)
		{
			if (selected)
				SelectRow(row);
			else if (row == selectedRow)
				SelectRow(null);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
		#endregion
	}
	#endregion
}
