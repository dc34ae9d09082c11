// Stand-in for TRE.Extensions.ExtComboBox, a multi-column combo box that can't be had here.
// A ComboBox over a DataTable: its text is column 0, SelectedValue is column 1 (or ValueMember),
// the drop-down list shows the first Cols columns, and setting Text to a code selects that row.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TRE.Extensions
{
	public enum DataSourceView { Combined, DataSourceType }

	public class ExtComboBox : ComboBox
	{
		private DataTable table;
		// Set while the list changes its selection without raising SelectedIndexChanged.
		private bool quiet;
		private bool selecting;

		public ExtComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		private int cols = 1;
		private int[] colWidth = new int[0];

		public int Cols { get { return cols; } set { cols = value; FitDropDown(); } }
		public int[] ColWidth { get { return colWidth; } set { colWidth = value; FitDropDown(); } }
		public string DataListDelimiter { get; set; }
		public DataSourceView DataType { get; set; }
		public bool HighlightAfterChanged { get; set; }
		public Color HighlightBackColor { get; set; }
		public Color HighlightForeColor { get; set; }
		public bool HighlightOnFocus { get; set; }
		public bool IsMatchRequired { get; set; }
		public bool NextFocusOnPressEnter { get; set; }
		public int Rows { get; set; }
		public Color SelectionBackColor { get; set; }
		public new string ValueMember { get; set; } = "";

		/// <summary>Binding a table shows its rows and keeps the code shown selected, without an event.</summary>
		public new object DataSource
		{
			get { return table; }
			set
			{
				string code = base.Text.Trim();
				table = value as DataTable;
				quiet = true;
				try
				{
					Items.Clear();
					if (table != null)
						foreach (DataRow row in table.Rows)
							Items.Add(new Item(row));
					SelectedIndex = IndexOf(code);
					if (SelectedIndex < 0) base.Text = "";
				}
				finally
				{
					quiet = false;
				}
			}
		}

		public new object SelectedValue
		{
			get
			{
				if (SelectedIndex < 0) return null;
				DataRow row = ((Item)Items[SelectedIndex]).Row;
				return ValueMember != "" ? row[ValueMember] : row[1];
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (selecting || table == null)
				{
					base.Text = value;
					return;
				}
				int index = IndexOf(value);
				// Only a code of the list selects its row and raises SelectedIndexChanged; any other
				// text clears the selection quietly.
				selecting = true;
				quiet = index < 0;
				try
				{
					if (index < 0) base.Text = value;
					if (index >= 0 || IsMatchRequired) SelectedIndex = index;
				}
				finally
				{
					selecting = false;
					quiet = false;
				}
			}
		}

		private int IndexOf(string code)
		{
			for (int i = 0; i < Items.Count; i++)
				if (Items[i].ToString().Trim() == (code ?? "").Trim()) return i;
			return -1;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!quiet) base.OnSelectedIndexChanged(e);
		}

		private int ColumnWidth(int column)
		{
			return column < colWidth.Length && colWidth[column] > 0 ? colWidth[column] : 60;
		}

		/// <summary>The drop-down list is wide enough for the first Cols columns.</summary>
		private void FitDropDown()
		{
			int width = 0;
			for (int c = 0; c < cols; c++) width += ColumnWidth(c);
			DropDownWidth = Math.Max(Width, width);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				DataRow row = ((Item)Items[e.Index]).Row;
				int x = e.Bounds.Left;
				for (int c = 0; c < Math.Min(Cols, row.Table.Columns.Count); c++)
				{
					int width = ColumnWidth(c);
					TextRenderer.DrawText(e.Graphics, row[c].ToString(), e.Font,
						new Rectangle(x, e.Bounds.Top, width, e.Bounds.Height), e.ForeColor, TextFormatFlags.Left);
					x += width;
				}
			}
			e.DrawFocusRectangle();
		}

		private class Item
		{
			public readonly DataRow Row;
			public Item(DataRow row) { Row = row; }
			public override string ToString() { return Row[0].ToString(); }
		}
	}
}
