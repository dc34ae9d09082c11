// Stand-in for DataDynamics.ActiveReports (the report engine and its viewer), which can't be had here.
// A report loads its layout (an XML file of sections holding labels, text boxes bound to fields and
// lines, positions in inches) from an embedded resource, raises ReportStart, DataInitialize, then
// FetchData until EOF, and lays the page header and one detail band per record into pages of
// positioned text and lines; the Viewer control draws those pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using System.Xml;

namespace DataDynamics.ActiveReports
{
	public class ActiveReport
	{
		public class FetchEventArgs : EventArgs
		{
			public bool EOF;
		}

		public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

		public event EventHandler ReportStart;
		public event EventHandler DataInitialize;
		public event FetchEventHandler FetchData;
		public event EventHandler PageStart;

		public Dictionary<string, Section> Sections { get; } = new Dictionary<string, Section>();
		public FieldCollection Fields { get; } = new FieldCollection();
		public PageSettings PageSettings { get; } = new PageSettings();
		public DataDynamics.ActiveReports.Document.Document Document { get; } = new DataDynamics.ActiveReports.Document.Document();

		public void LoadLayout(Type type, string resourceName)
		{
			XmlDocument xml = new XmlDocument();
			using (System.IO.Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
				xml.Load(stream);
			XmlElement root = xml.DocumentElement;
			Document.PageWidth = Number(root, "PageWidth");
			Document.PageHeight = Number(root, "PageHeight");
			foreach (XmlElement node in root.SelectNodes("Section"))
			{
				Section section = node.GetAttribute("Type") == "PageHeader" ? new PageHeader()
					: node.GetAttribute("Type") == "Detail" ? (Section)new Detail() : new PageFooter();
				section.Height = Number(node, "Height");
				foreach (XmlElement item in node.ChildNodes.OfType<XmlElement>())
				{
					ARControl control = item.Name == "Label" ? new Label()
						: item.Name == "TextBox" ? new TextBox { DataField = item.GetAttribute("DataField") }
						: (ARControl)new Line { X1 = Number(item, "X1"), Y1 = Number(item, "Y1"), X2 = Number(item, "X2"), Y2 = Number(item, "Y2") };
					control.Text = item.GetAttribute("Text");
					control.Left = Number(item, "Left");
					control.Top = Number(item, "Top");
					control.Width = Number(item, "Width");
					control.Height = Number(item, "Height");
					control.FontSize = item.HasAttribute("FontSize") ? Number(item, "FontSize") : 9;
					section.Controls.Add(control);
				}
				Sections[node.GetAttribute("Name")] = section;
			}
		}

		public void Run()
		{
			ReportStart?.Invoke(this, EventArgs.Empty);
			DataInitialize?.Invoke(this, EventArgs.Empty);
			// This stub needs sections named exactly PageHeader, Detail and PageFooter, and the
			// dictionary lookup throws KeyNotFoundException if one is missing. The real engine
			// also runs reports whose page header and footer have been removed.
			Section header = Sections["PageHeader"], detail = Sections["Detail"], footer = Sections["PageFooter"];
			float bottom = Document.PageHeight - PageSettings.Margins.Bottom - footer.Height;
			DataDynamics.ActiveReports.Document.Page page = null;
			float y = 0;
			while (true)
			{
				FetchEventArgs args = new FetchEventArgs { EOF = true };
				FetchData?.Invoke(this, args);
				if (args.EOF && page != null) break;
				if (page == null || y + detail.Height > bottom)
				{
					if (page != null) Place(page, footer, bottom);
					page = new DataDynamics.ActiveReports.Document.Page();
					Document.Pages.Add(page);
					PageStart?.Invoke(this, EventArgs.Empty);
					Place(page, header, PageSettings.Margins.Top);
					y = PageSettings.Margins.Top + header.Height;
				}
				if (args.EOF) break;
				Place(page, detail, y);
				y += detail.Height;
			}
			Place(page, footer, bottom);
		}

		private void Place(DataDynamics.ActiveReports.Document.Page page, Section section, float top)
		{
			foreach (ARControl control in section.Controls)
			{
				float left = PageSettings.Margins.Left;
				Line line = control as Line;
				if (line != null)
				{
					page.Items.Add(new DataDynamics.ActiveReports.Document.PageItem { Left = left + line.X1, Top = top + line.Y1, Width = line.X2 - line.X1, Height = line.Y2 - line.Y1, IsLine = true });
					continue;
				}
				TextBox box = control as TextBox;
				string text = box != null && box.DataField != "" ? Convert.ToString(Fields[box.DataField].Value) : control.Text;
				page.Items.Add(new DataDynamics.ActiveReports.Document.PageItem { Left = left + control.Left, Top = top + control.Top, Width = control.Width, Height = control.Height, Text = text, FontSize = control.FontSize });
			}
		}

		private static float Number(XmlElement element, string name)
		{
			return element.HasAttribute(name) ? float.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
		}
	}

	public class Section
	{
		public float Height { get; set; }
		public List<ARControl> Controls { get; } = new List<ARControl>();
	}

	public class PageHeader : Section { }
	public class Detail : Section { }
	public class PageFooter : Section { }

	public class ARControl
	{
		public string Text { get; set; }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public float FontSize { get; set; }
	}

	public class Label : ARControl { }

	public class TextBox : ARControl
	{
		public string DataField { get; set; }
	}

	public class Line : ARControl
	{
		public float X1 { get; set; }
		public float Y1 { get; set; }
		public float X2 { get; set; }
		public float Y2 { get; set; }
	}

	public class Field
	{
		public object Value { get; set; }
	}

	public class FieldCollection
	{
		private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();

		public void Add(string name) { fields[name] = new Field(); }
		public Field this[string name] { get { return fields[name]; } }
	}

	public class Margins
	{
		public float Left { get; set; }
		public float Right { get; set; }
		public float Top { get; set; }
		public float Bottom { get; set; }
	}

	public class PageSettings
	{
		public Margins Margins { get; } = new Margins();
	}
}

namespace DataDynamics.ActiveReports.Document
{
	public class PageItem
	{
		public float Left, Top, Width, Height, FontSize;
		public string Text;
		public bool IsLine;
	}

	public class Page
	{
		public List<PageItem> Items { get; } = new List<PageItem>();
	}

	public class Document
	{
		public float PageWidth { get; set; }
		public float PageHeight { get; set; }
		public List<Page> Pages { get; } = new List<Page>();
	}
}

namespace DataDynamics.ActiveReports.Viewer
{
	public class ReportViewerSettings
	{
		public int CurrentPage { get; set; }
		public int MultiplePageCols { get; set; }
		public int MultiplePageRows { get; set; }
	}

	public class TableOfContentsSettings
	{
		public string Text { get; set; }
		public int Width { get; set; }
	}

	public class ToolbarSettings
	{
		public Font Font { get; set; }
	}

	/// <summary>Draws the document's pages one under another, at 96 dots an inch.</summary>
	public class Viewer : UserControl
	{
		private const float Dpi = 96;
		private DataDynamics.ActiveReports.Document.Document document;

		public Viewer()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}

		/// <summary>
		/// These settings are stored but never read: OnPaint draws every page one under another
		/// with no toolbar or contents pane. The real viewer uses them to pick the shown page, lay
		/// several pages side by side and set up its table of contents and toolbar.
		/// </summary>
		public ReportViewerSettings ReportViewer { get; } = new ReportViewerSettings();
		public TableOfContentsSettings TableOfContents { get; } = new TableOfContentsSettings();
		public ToolbarSettings Toolbar { get; } = new ToolbarSettings();

		public DataDynamics.ActiveReports.Document.Document Document
		{
			get { return document; }
			set
			{
				document = value;
				AutoScrollMinSize = new Size((int)(value.PageWidth * Dpi) + 20, (int)((value.PageHeight * Dpi + 10) * value.Pages.Count) + 10);
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (document == null) return;
			e.Graphics.TranslateTransform(AutoScrollPosition.X + 10, AutoScrollPosition.Y + 10);
			float top = 0;
			foreach (DataDynamics.ActiveReports.Document.Page page in document.Pages)
			{
				e.Graphics.FillRectangle(Brushes.White, 0, top, document.PageWidth * Dpi, document.PageHeight * Dpi);
				e.Graphics.DrawRectangle(Pens.Gray, 0, top, document.PageWidth * Dpi, document.PageHeight * Dpi);
				foreach (DataDynamics.ActiveReports.Document.PageItem item in page.Items)
				{
					if (item.IsLine)
						e.Graphics.DrawLine(Pens.Black, item.Left * Dpi, top + item.Top * Dpi, (item.Left + item.Width) * Dpi, top + (item.Top + item.Height) * Dpi);
					else
						using (Font font = new Font(Font.FontFamily, item.FontSize))
							e.Graphics.DrawString(item.Text, font, Brushes.Black, new RectangleF(item.Left * Dpi, top + item.Top * Dpi, item.Width * Dpi, item.Height * Dpi));
				}
				top += document.PageHeight * Dpi + 10;
			}
		}
	}
}
