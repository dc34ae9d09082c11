// Stand-in for FarPoint.Win.Spread (the Spread grid control), which can't be had here.
// Only the members that the order schedule screen calls. A sheet keeps its cells, columns and row
// colours; the control shows its active sheet through a WinForms DataGridView, where the user can
// click rows and tick check-box cells, and hands the grid's mouse and key events on as its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
	public enum SplitBoxPolicy { AsNeeded, Always, Never }
	public enum ScrollBarPolicy { AsNeeded, Always, Never }
	public enum CellHorizontalAlignment { General, Left, Center, Right }
	public enum CellVerticalAlignment { General, Top, Center, Bottom }

	public class FpSpread : UserControl, ISupportInitialize
	{
		private readonly DataGridView grid = new DataGridView();
		private bool syncing;
		private bool syncPending;

		public FpSpread()
		{
			Sheets = new SheetViewCollection(this);
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			// Row headers stay hidden whatever RowHeader.Visible holds, while the real control
			// shows its row header by default.
			grid.RowHeadersVisible = false;
			grid.MultiSelect = false;
			grid.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) ActiveSheet.SetActiveCell(e.RowIndex, Math.Max(e.ColumnIndex, 0)); };
			grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
			grid.CellValueChanged += (s, e) =>
			{
				if (!syncing && e.RowIndex >= 0)
					ActiveSheet.Cells[e.RowIndex, e.ColumnIndex].SetValue(grid[e.ColumnIndex, e.RowIndex].Value, false);
			};
			grid.MouseUp += (s, e) => OnMouseUp(e);
			grid.KeyDown += (s, e) => OnKeyDown(e);
			Controls.Add(grid);
		}

		/// <summary>
		/// These settings are kept but never read, and the grid has no zoom, split boxes or
		/// scroll-bar policy. The real control applies each of them.
		/// </summary>
		public string About { get; set; }
		public bool AllowUserZoom { get; set; }
		public bool MoveActiveOnFocus { get; set; }
		public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
		public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
		public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
		public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
		public SheetViewCollection Sheets { get; private set; }
		/// <summary>
		/// This is always the first sheet and cannot be set here. The real control has a settable
		/// ActiveSheet that follows ActiveSheetIndex.
		/// </summary>
		public SheetView ActiveSheet { get { return Sheets[0]; } }

		public object DataSource
		{
			get { return ActiveSheet.DataSource; }
			set { ActiveSheet.DataSource = value; }
		}

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Redraws the grid from the sheet once the pending changes are done.</summary>
		internal void RequestSync()
		{
			if (!IsHandleCreated || syncPending) return;
			syncPending = true;
			BeginInvoke(new MethodInvoker(Sync));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Sync();
		}

		private void Sync()
		{
			syncPending = false;
			syncing = true;
			SheetView sheet = ActiveSheet;
			grid.Columns.Clear();
			for (int c = 0; c < sheet.ColumnCount; c++)
			{
				Column column = sheet.Columns[c];
				DataGridViewColumn gc = column.CellType is CellType.CheckBoxCellType
					? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				string header = sheet.ColumnHeader.Cells[0, c].Text;
				gc.HeaderText = header != "" ? header : column.Label;
				gc.Visible = column.Visible && column.Width > 0;
				gc.Width = Math.Max(2, (int)column.Width);
				gc.ReadOnly = column.Locked;
				gc.SortMode = DataGridViewColumnSortMode.NotSortable;
				// Only Right alignment reaches the grid: Center falls back to the default, and
				// VerticalAlignment is never read, while the real control applies both.
				if (column.HorizontalAlignment == CellHorizontalAlignment.Right)
					gc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				grid.Columns.Add(gc);
			}
			grid.ColumnHeadersVisible = sheet.ColumnHeader.Visible;
			grid.RowCount = sheet.ColumnCount > 0 ? sheet.RowCount : 0;
			for (int r = 0; r < grid.RowCount; r++)
			{
				grid.Rows[r].DefaultCellStyle.BackColor = sheet.Rows[r].BackColor;
				for (int c = 0; c < sheet.ColumnCount; c++)
				{
					Cell cell = sheet.Cells[r, c];
					grid[c, r].Value = grid.Columns[c] is DataGridViewCheckBoxColumn ? (object)(cell.Text == "True") : cell.Text;
					if (cell.Locked) grid[c, r].ReadOnly = true;
				}
			}
			syncing = false;
		}
	}

	public class SheetViewCollection
	{
		private readonly FpSpread owner;
		private readonly List<SheetView> sheets = new List<SheetView>();

		internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

		public SheetView this[int index] { get { return sheets[index]; } }
		public int Count { get { return sheets.Count; } }

		public void AddRange(SheetView[] views)
		{
			foreach (SheetView view in views)
			{
				view.Owner = owner;
				sheets.Add(view);
			}
		}
	}

	public class SheetView : ISupportInitialize
	{
		internal FpSpread Owner;
		internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
		internal readonly Dictionary<long, bool> LockedCells = new Dictionary<long, bool>();
		internal readonly Dictionary<int, Color> RowColors = new Dictionary<int, Color>();
		private int rowCount;
		private int columnCount;
		private object dataSource;

		public SheetView()
		{
			Cells = new Cells(this, false);
			Columns = new Columns(this);
			Rows = new Rows(this);
			ColumnHeader = new ColumnHeader(this);
			RowHeader = new RowHeader();
		}

		public Model.ReferenceStyle ReferenceStyle { get; set; }
		public string SheetName { get; set; }
		public Cells Cells { get; private set; }
		public Columns Columns { get; private set; }
		public Rows Rows { get; private set; }
		public ColumnHeader ColumnHeader { get; private set; }
		public RowHeader RowHeader { get; private set; }
		public int ActiveRowIndex { get; private set; }
		public int ActiveColumnIndex { get; private set; }
		public Row ActiveRow { get { return Rows[ActiveRowIndex]; } }

		public int RowCount
		{
			get { return rowCount; }
			set { rowCount = value; Changed(); }
		}

		public int ColumnCount
		{
			get { return columnCount; }
			set { columnCount = value; Changed(); }
		}

		/// <summary>A DataTable fills the cells row by row; null clears them.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Values.Clear();
				DataTable table = value as DataTable;
				rowCount = table == null ? 0 : table.Rows.Count;
				if (table != null)
				{
					columnCount = Math.Max(columnCount, table.Columns.Count);
					for (int r = 0; r < table.Rows.Count; r++)
						for (int c = 0; c < table.Columns.Count; c++)
							Values[Key(r, c)] = table.Rows[r][c];
				}
				Changed();
			}
		}

		/// <summary>
		/// Column settings and column-header text survive this Reset, while the real Reset returns
		/// the whole sheet, columns included, to its defaults.
		/// </summary>
		public void Reset()
		{
			Values.Clear();
			LockedCells.Clear();
			RowColors.Clear();
			rowCount = 0;
			columnCount = 0;
			Changed();
		}

		/// <summary>
		/// Only the indexes change and the grid's current cell does not move, while the real
		/// control shows the new active cell.
		/// </summary>
		public void SetActiveCell(int row, int column)
		{
			ActiveRowIndex = row;
			ActiveColumnIndex = column;
		}

		public void BeginInit() { }
		public void EndInit() { }

		internal static long Key(int row, int column) { return ((long)row << 20) + column; }

		internal void Changed()
		{
			if (Owner != null && Owner.ActiveSheet == this) Owner.RequestSync();
		}

		internal void RemoveRow(int row)
		{
			Dictionary<long, object> values = new Dictionary<long, object>();
			foreach (KeyValuePair<long, object> pair in Values)
			{
				int r = (int)(pair.Key >> 20);
				if (r != row) values[r > row ? pair.Key - (1L << 20) : pair.Key] = pair.Value;
			}
			Dictionary<int, Color> colors = new Dictionary<int, Color>();
			foreach (KeyValuePair<int, Color> pair in RowColors)
				if (pair.Key != row) colors[pair.Key > row ? pair.Key - 1 : pair.Key] = pair.Value;
			Values.Clear();
			RowColors.Clear();
			foreach (KeyValuePair<long, object> pair in values) Values[pair.Key] = pair.Value;
			foreach (KeyValuePair<int, Color> pair in colors) RowColors[pair.Key] = pair.Value;
			rowCount--;
			Changed();
		}
	}

	/// <summary>The cells of a sheet (or of its column header); a Cell names a block of them.</summary>
	public class Cells
	{
		private readonly SheetView sheet;
		private readonly Dictionary<long, object> header;

		internal Cells(SheetView sheet, bool isHeader)
		{
			this.sheet = sheet;
			if (isHeader) header = new Dictionary<long, object>();
		}

		internal Dictionary<long, object> Store { get { return header ?? sheet.Values; } }
		internal bool IsHeader { get { return header != null; } }
		internal SheetView Sheet { get { return sheet; } }

		private readonly Dictionary<long, Cell> single = new Dictionary<long, Cell>();

		public Cell this[int row, int column]
		{
			get
			{
				Cell cell;
				if (!single.TryGetValue(SheetView.Key(row, column), out cell))
					single[SheetView.Key(row, column)] = cell = new Cell(this, row, column, row, column);
				return cell;
			}
		}

		public Cell this[int row, int column, int row2, int column2] { get { return new Cell(this, row, column, row2, column2); } }
		public Cell Get(int row, int column) { return this[row, column]; }
	}

	public class Cell
	{
		private readonly Cells cells;
		private readonly int row, column, row2, column2;

		internal Cell(Cells cells, int row, int column, int row2, int column2)
		{
			this.cells = cells;
			this.row = row;
			this.column = column;
			this.row2 = row2;
			this.column2 = column2;
		}

		public object Value
		{
			get
			{
				object value;
				return cells.Store.TryGetValue(SheetView.Key(row, column), out value) ? value : null;
			}
			set { SetValue(value, true); }
		}

		/// <summary>Check-box cells read back "True" or "False"; setting them parses that text.</summary>
		public string Text
		{
			get
			{
				object value = Value;
				if (value is bool) return (bool)value ? "True" : "False";
				return value == null || value is DBNull ? "" : value.ToString();
			}
			set
			{
				if (!cells.IsHeader && cells.Sheet.Columns[column].CellType is CellType.CheckBoxCellType)
					SetValue(string.Equals(value, "True", StringComparison.OrdinalIgnoreCase), true);
				else
					SetValue(value, true);
			}
		}

		public bool Locked
		{
			get
			{
				bool locked;
				return cells.Sheet.LockedCells.TryGetValue(SheetView.Key(row, column), out locked) ? locked : cells.Sheet.Columns[column].Locked;
			}
			set
			{
				if (cells.IsHeader) return;
				for (int r = row; r <= row2; r++)
					for (int c = column; c <= column2; c++)
						cells.Sheet.LockedCells[SheetView.Key(r, c)] = value;
			}
		}

		/// <summary>
		/// These are stored but never read by Sync, so spans, fonts and parse formats have no
		/// effect here. The real control merges spanned cells and draws with the cell font.
		/// </summary>
		public int ColumnSpan { get; set; }
		public Font Font { get; set; }
		public IFormatProvider ParseFormatInfo { get; set; }
		public string ParseFormatString { get; set; }

		internal void SetValue(object value, bool redraw)
		{
			for (int r = row; r <= row2; r++)
				for (int c = column; c <= column2; c++)
					cells.Store[SheetView.Key(r, c)] = value;
			if (redraw) cells.Sheet.Changed();
		}
	}

	public class Column
	{
		private readonly SheetView sheet;
		private float width = 60;
		private bool visible = true;
		private bool locked;
		private object cellType;

		internal Column(SheetView sheet) { this.sheet = sheet; }

		public float Width { get { return width; } set { width = value; Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		public bool Locked { get { return locked; } set { locked = value; Changed(); } }
		public object CellType { get { return cellType; } set { cellType = value; Changed(); } }
		public string Label { get; set; } = "";
		public bool Resizable { get; set; }
		public CellHorizontalAlignment HorizontalAlignment { get; set; }
		public CellVerticalAlignment VerticalAlignment { get; set; }

		private void Changed() { if (sheet != null) sheet.Changed(); }
	}

	public class Columns
	{
		private readonly SheetView sheet;
		private readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

		internal Columns(SheetView sheet)
		{
			this.sheet = sheet;
			Default = new Column(null);
		}

		public Column Default { get; private set; }

		public Column this[int index]
		{
			get
			{
				Column column;
				if (!columns.TryGetValue(index, out column)) columns[index] = column = new Column(sheet);
				return column;
			}
		}

		public Column Get(int index) { return this[index]; }
	}

	public class Row
	{
		private readonly SheetView sheet;
		private readonly int index;

		internal Row(SheetView sheet, int index)
		{
			this.sheet = sheet;
			this.index = index;
		}

		public Color BackColor
		{
			get
			{
				Color color;
				return sheet.RowColors.TryGetValue(index, out color) ? color : Color.White;
			}
			set { sheet.RowColors[index] = value; sheet.Changed(); }
		}

		public void Remove() { sheet.RemoveRow(index); }
	}

	public class RowDefaults
	{
		public Model.MergePolicy MergePolicy { get; set; }
	}

	public class Rows
	{
		private readonly SheetView sheet;

		internal Rows(SheetView sheet)
		{
			this.sheet = sheet;
			Default = new RowDefaults();
		}

		public RowDefaults Default { get; private set; }
		public int Count { get { return sheet.RowCount; } }
		public Row this[int index] { get { return new Row(sheet, index); } }
	}

	public class ColumnHeader
	{
		internal ColumnHeader(SheetView sheet)
		{
			Cells = new Cells(sheet, true);
			Columns = new Columns(null);
			Visible = true;
		}

		public Cells Cells { get; private set; }
		public Columns Columns { get; private set; }
		public bool Visible { get; set; }
	}

	public class RowHeader
	{
		public RowHeader()
		{
			Columns = new Columns(null);
			Rows = new Rows(null);
		}

		public Columns Columns { get; private set; }
		public Rows Rows { get; private set; }
		public bool Visible { get; set; }
	}
}

namespace FarPoint.Win.Spread.CellType
{
	public class CheckBoxCellType { }
}

namespace FarPoint.Win.Spread.Model
{
	public enum ReferenceStyle { A1, R1C1 }
	public enum MergePolicy { None, Always, Restricted }
}
