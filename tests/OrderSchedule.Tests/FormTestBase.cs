/*
 * Drives the order-schedule form from xUnit tests. Each test's constructor rebuilds the database
 * from the schema and seed scripts, and Open then builds the form on one shared STA thread; every
 * later control access goes through Ui to that thread. A 30 ms timer on the same thread finds any
 * message box or dialog the form shows, records it and closes it with the next queued answer.
 * Helpers reach the form's private controls and handlers by reflection and read its grids back as
 * strings. Parallel runs are off because all tests share the database, the current directory and
 * the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using MySqlConnector;
using TRE.Extensions;
using TRIAL.WELLATRA.OrderPurchase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OrderSchedule.Tests
{
	/// <summary>
	/// Runs each test against a freshly seeded database, with the program folder (bin/) as the
	/// current directory, on one UI thread. Message boxes and dialogs that the form opens are
	/// answered here, never by changing the form: Answers gives the replies in order (OK otherwise).
	/// </summary>
	public abstract class FormTestBase : IDisposable
	{
		protected static readonly string Root = FindRoot();
		/// <summary>
		/// Replies are taken in the order dialogs are found; once the queue is empty every dialog
		/// gets OK.
		/// </summary>
		protected readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		protected readonly List<string> Messages = new List<string>();
		protected readonly List<Form> Dialogs = new List<Form>();
		/// <summary>
		/// Runs on the UI thread for each dialog that is not a message box, before its reply is
		/// set, so a test can fill the dialog in.
		/// </summary>
		protected Action<Form> OnDialog = f => { };
		protected frmOrderSchedule Form;
		private System.Windows.Forms.Timer watcher;

		protected FormTestBase()
		{
			// Relative paths the form opens resolve against bin.
			Directory.SetCurrentDirectory(Path.Combine(Root, "bin"));
			// Both scripts run as one batch before each test, so every test starts from the same
			// seeded rows.
			Sql(File.ReadAllText(Path.Combine(Root, "db", "schema.sql")) + File.ReadAllText(Path.Combine(Root, "db", "seed.sql")));
		}

		protected void Open(string role = "1")
		{
			Ui(() =>
			{
				// The timer belongs to the UI thread, so its Tick still fires inside a modal
				// dialog's message loop; that is how a dialog the form is waiting on gets closed.
				watcher = new System.Windows.Forms.Timer { Interval = 30 };
				watcher.Tick += (s, e) => AnswerDialogs();
				watcher.Start();
				Form = new frmOrderSchedule(role);
				Form.Show();
				Application.DoEvents();
			});
		}

		public void Dispose()
		{
			// A test that never called Open has no form or timer to clean up.
			if (Form == null) return;
			Ui(() =>
			{
				// Leftover replies are dropped so any dialog shown while closing gets OK.
				Answers.Clear();
				Form.Close();
				Form.Dispose();
				watcher.Dispose();
			});
		}

		private void AnswerDialogs()
		{
			// The list is copied because setting DialogResult closes a modal form and changes
			// OpenForms during the loop.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (f == Form || !f.Visible) continue;
				// A form with a private msgbox_text field counts as a message box and only its
				// text is kept; any other form is a dialog.
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
					Messages.Add((string)text.GetValue(f));
				else
				{
					Dialogs.Add(f);
					OnDialog(f);
				}
				f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
			}
		}

		// --- the form's own controls and handlers ---

		protected T Get<T>(string name)
		{
			// GetField returns null for an unknown name, so a mistyped control name ends in
			// NullReferenceException.
			return (T)typeof(frmOrderSchedule).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		protected object Call(string method, params object[] args)
		{
			object result = null;
			Ui(() =>
			{
				// The handler's own exception is rethrown with its stack, not the reflection
				// wrapper; Ui passes it on to the test thread.
				try { result = typeof(frmOrderSchedule).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			});
			return result;
		}

		/// <summary>Runs an event handler of the form as its control would.</summary>
		protected void Raise(string handler) { Call(handler, Form, EventArgs.Empty); }

		protected void Click(string button) { Ui(() => Get<Button>(button).PerformClick()); }

		/// <summary>Picks the row of that code in a combo's list, as the user does.</summary>
		protected void Pick(string combo, string code)
		{
			Ui(() =>
			{
				ExtComboBox box = Get<ExtComboBox>(combo);
				// Items compare by their column 0 code; an unknown code gives -1 and clears the
				// selection. Setting SelectedIndex raises SelectedIndexChanged as a user pick
				// would.
				box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(code);
			});
		}

		protected void PickVendor(string code) { Pick("cboPurchaserCD", code); }

		protected void PickLevel(int level) { Ui(() => Get<ListBox>("lstLoginType").SelectedIndex = level); }

		protected void Type(string textBox, string text, string handler)
		{
			Ui(() => Get<TextBox>(textBox).Text = text);
			Raise(handler);
		}

		/// <summary>Clicks an order weekday (1 = 日 .. 7 = 土) and leaves it for the weekday grid.</summary>
		protected void PickWeekday(int day)
		{
			// Checked is set first so the Click and then Leave handlers see the new choice, in the
			// order a user causes.
			Ui(() => Get<RadioButton>("rbtnOrderWeekday" + day).Checked = true);
			Raise("rbtnOrderWeekday" + day + "_Click");
			Raise("rbtnOrderWeekday" + day + "_Leave");
		}

		/// <summary>Ticks or unticks a delivery day (1 = 日 .. 7 = 土) of a bin in the weekday grid.</summary>
		protected void Tick(int bin, int day, bool on)
		{
			// bin is 1-based and rows 0-based; column 0 holds the bin and columns 1 to 7 the days,
			// so Tick(2, 3, true) ticks row 1, column 3 (火).
			Ui(() => Get<FpSpread>("fpnouhinnList").Sheets[0].Cells[bin - 1, day].Value = on);
		}

		protected void LeaveWeekdayGrid() { Raise("fpnouhinnList_Leave"); }

		/// <summary>Clicks a row of the schedule grid.</summary>
		protected void ClickRow(int row)
		{
			// The active cell is placed before MouseUp runs, which gets a left click at (0, 0).
			Ui(() => Get<FpSpread>("fpsShow").ActiveSheet.SetActiveCell(row, 2));
			Call("fpsShow_MouseUp", Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		protected SheetView Schedule { get { return Get<FpSpread>("fpsShow").Sheets[0]; } }
		protected SheetView WeekdayGrid { get { return Get<FpSpread>("fpnouhinnList").Sheets[0]; } }

		/// <summary>The schedule grid's rows as "target|bin|日|月|火|水|木|金|土".</summary>
		protected List<string> ScheduleRows()
		{
			SheetView s = Schedule;
			return Enumerable.Range(0, s.RowCount)
				.Select(r => string.Join("|", new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10 }.Select(c => s.Cells[r, c].Text))).ToList();
		}

		/// <summary>The weekday grid's rows as "bin:ticked days", e.g. "1:火木".</summary>
		protected List<string> WeekdayRows()
		{
			SheetView s = WeekdayGrid;
			// A row with "1" in column 0 and "True" in columns 3 and 5 gives "1:火木": 3 picks 火 and
			// 5 picks 木.
			return Enumerable.Range(0, s.RowCount).Select(r => s.Cells[r, 0].Text + ":" +
				string.Concat(Enumerable.Range(1, 7).Where(d => s.Cells[r, d].Text == "True").Select(d => "日月火水木金土"[d - 1]))).ToList();
		}

		// --- the database ---

		protected static DataTable Query(string sql)
		{
			using (MySqlConnection connection = Connect())
			{
				DataTable table = new DataTable();
				new MySqlDataAdapter(sql, connection).Fill(table);
				return table;
			}
		}

		/// <summary>
		/// Rows[0] throws when the query returns no rows.
		/// </summary>
		protected static string Scalar(string sql) { return Convert.ToString(Query(sql).Rows[0][0]); }

		private static void Sql(string sql)
		{
			// The SQL goes to the mariadb client on stdin; closing stdin ends its input so it can
			// exit, and a nonzero exit code fails the test.
			Process process = Process.Start(new ProcessStartInfo("mariadb") { RedirectStandardInput = true, UseShellExecute = false });
			process.StandardInput.Write(sql);
			process.StandardInput.Close();
			process.WaitForExit();
			Assert.Equal(0, process.ExitCode);
		}

		private static MySqlConnection Connect()
		{
			MySqlConnection connection = new MySqlConnection("Server=127.0.0.1;Database=dbo;User ID=ordertm;Password=ordertm;CharacterSet=utf8mb4");
			connection.Open();
			return connection;
		}

		// --- one UI thread for every test ---

		private static readonly BlockingCollection<Action> work = StartUiThread();

		/// <summary>
		/// The caller waits until the action and one DoEvents pass have run on the UI thread, then
		/// gets any exception thrown there.
		/// </summary>
		protected static void Ui(Action action)
		{
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				work.Add(() =>
				{
					try { action(); Application.DoEvents(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		private static BlockingCollection<Action> StartUiThread()
		{
			BlockingCollection<Action> queue = new BlockingCollection<Action>();
			// Actions run one at a time in queue order; background lets the process end, and STA
			// is needed for WinForms controls and dialogs.
			Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return queue;
		}

		private static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "Script"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}
	}
}
