/*
 * Runs every test body on one background STA thread fed by a queue, each with a freshly reset and
 * shown MainForm, and rethrows any failure on the test thread. Find, Click, Pump and Dialog are
 * called from inside those bodies, on that thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Web_Thumb;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web_Thumb.Tests
{
	/// <summary>
	/// Runs every test on one UI thread, as Windows Forms under Mono wants, with a shown MainForm.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		/// <summary>
		/// Holds pathFolder's value from when Ui first initialized, used to undo Options changes
		/// between tests.
		/// </summary>
		static readonly string defaultFolder = MainForm.pathFolder;

		static Ui()
		{
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action<MainForm> body)
		{
			Exception error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(() =>
			{
				try
				{
					// These settings are static and outlive each form, so they are reset before
					// every test.
					MainForm.wbW = 1024; MainForm.wbH = 768; MainForm.scrollBars = false;
					MainForm.fileName_Date = false; MainForm.fileName_Time = true;
					MainForm.fileName_BrowserSize = false; MainForm.fileName_Size = true;
					MainForm.pathFolder = defaultFolder;
					if (Directory.Exists("Images")) Directory.Delete("Images", true);
					using (MainForm form = new MainForm())
					{
						form.Show();
						Application.DoEvents();
						body(form);
					}
				}
				catch (Exception e) { error = e; }
				done.Set();
			});
			// Blocks the test thread until the UI thread finishes; Capture rethrows the error with
			// its original stack trace.
			done.WaitOne();
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested controls too; Single throws if no control, or more than one, has the
			// name.
			return (T)form.Controls.Find(name, true).Single();
		}

		public static void Click(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>Pumps events until done() or the time is up; returns done().</summary>
		public static bool Pump(Func<bool> done, double seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
			return done();
		}

		/// <summary>Clicks a button that opens a modal T, and acts on it once it is shown.</summary>
		public static void Dialog<T>(Form form, string button, Action<T> act) where T : Form
		{
			Exception error = null;
			EventHandler idle = null;
			// Click blocks inside the dialog's modal loop, so the action runs from
			// Application.Idle, once, after the dialog is visible. The action must close the
			// dialog or Click never returns, so a failing action closes it here.
			idle = (sender, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog == null || !dialog.Visible) return;
				Application.Idle -= idle;
				try { act(dialog); }
				catch (Exception x) { error = x; dialog.Close(); }
			};
			Application.Idle += idle;
			Click(form, button);
			Assert.Empty(Application.OpenForms.OfType<T>());
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}
	}
}
