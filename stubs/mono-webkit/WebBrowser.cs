// Stand-in browser engine, not a web engine: Mono's WebBrowser loads it with
// MONO_BROWSER_ENGINE=webkit in place of Internet Explorer's engine, which can't be had here.
// It reads a page with WebClient and draws the page's text, tags removed, black on white,
// as the control's background image, which is what Mono's WebBrowser.DrawToBitmap paints.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67

namespace Mono.WebKit
{
	public class WebBrowser : IWebBrowser, INavigation
	{
		IntPtr handle;

		public bool Load(IntPtr handle, int width, int height)
		{
			this.handle = handle;
			return true;
		}

		public void Go(string url)
		{
			if (url.IndexOf("://") < 0) url = "http://" + url;
			if (LoadStarted != null) LoadStarted(this, new LoadStartedEventArgs(url, ""));
			Control control = Control.FromHandle(this.handle);
			// A browser engine would parse and lay out the page. This stub instead fetches the
			// page with WebClient on a pool thread, cuts out the tags with a regex, and draws only
			// the remaining text. If the download fails, the exception's message is drawn in place
			// of the page.
			ThreadPool.QueueUserWorkItem(delegate
			{
				string text;
				try
				{
					using (WebClient client = new WebClient()) text = client.DownloadString(url);
					text = Regex.Replace(text, "<[^>]*>", " ");
				}
				catch (System.Exception e)
				{
					text = e.Message;
				}
				control.BeginInvoke((MethodInvoker)delegate { this.Show(control, url, text); });
			});
		}

		void Show(Control control, string url, string text)
		{
			if (StatusChanged != null) StatusChanged(this, new StatusChangedEventArgs("Loading " + url, 0));
			if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
			Bitmap page = new Bitmap(control.Width, control.Height);
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				g.DrawString(text, control.Font, Brushes.Black, new RectangleF(0, 0, page.Width, page.Height));
			}
			Image old = control.BackgroundImage;
			control.BackgroundImage = page;
			if (old != null) old.Dispose();
			if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
		}

		public void Go(string url, LoadFlags flags) { this.Go(url); }
		public void Go(int offset) { }
		public void Go(int offset, bool relative) { }
		/// <summary>
		/// No history is kept, unlike a browser engine: Back and Forward always fail, and
		/// HistoryCount is zero.
		/// </summary>
		public bool Back() { return false; }
		public bool Forward() { return false; }
		public void Home() { }
		public void Reload() { }
		public void Reload(ReloadOption option) { }
		public void Stop() { }
		public bool CanGoBack { get { return false; } }
		public bool CanGoForward { get { return false; } }
		public int HistoryCount { get { return 0; } }

		public void Shutdown() { }
		public void FocusIn(FocusOption focus) { }
		public void FocusOut() { }
		public void Activate() { }
		public void Deactivate() { }
		public void Resize(int width, int height) { }
		public void Render(byte[] data) { }
		public void Render(string html) { }
		public void Render(string html, string uri, string contentType) { }
		public void ExecuteScript(string script) { }
		public bool Initialized { get { return this.handle != IntPtr.Zero; } }
		public IWindow Window { get { return null; } }
		public IDocument Document { get { return null; } }
		public bool Offline { get; set; }
		public INavigation Navigation { get { return this; } }

		public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
		public event EventHandler Focus;
		public event CreateNewWindowEventHandler CreateNewWindow;
		public event AlertEventHandler Alert;
		public event LoadStartedEventHandler LoadStarted;
		public event LoadCommitedEventHandler LoadCommited;
		public event ProgressChangedEventHandler ProgressChanged;
		public event LoadFinishedEventHandler LoadFinished;
		public event StatusChangedEventHandler StatusChanged;
		public event SecurityChangedEventHandler SecurityChanged;
		public event ContextMenuEventHandler ContextMenuShown;
		public event NavigationRequestedEventHandler NavigationRequested;
	}
}
