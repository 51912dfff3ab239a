// Stand-in for the browser engine that Mono's WebBrowser control loads with MONO_BROWSER_ENGINE=webkit
// (Debian ships no engine). It renders nothing and opens no connection: it keeps the history of
// addresses, raises the load events for each address it loads and writes "load <address>" on stdout.
using System;
using System.Collections.Generic;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private readonly List<string> history = new List<string>();
        private int current = -1;

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>
        /// This stub ignores the handle and size, creates no view and reports success, whereas a
        /// real engine embeds its rendering in that window.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            return true;
        }

        public bool Initialized
        {
            get { return true; }
        }

        public INavigation Navigation
        {
            get { return this; }
        }

        /// <summary>
        /// Document and Window are always null here, while a page loaded in a real engine exposes
        /// both.
        /// </summary>
        public IDocument Document
        {
            get { return null; }
        }

        public IWindow Window
        {
            get { return null; }
        }

        public bool Offline { get; set; }

        public bool CanGoBack
        {
            get { return this.current > 0; }
        }

        public bool CanGoForward
        {
            get { return this.current < this.history.Count - 1; }
        }

        public int HistoryCount
        {
            get { return this.history.Count; }
        }

        public void Go(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url.Contains("://") ? url : "http://" + url, UriKind.Absolute, out uri))
            {
                return;
            }
            this.history.RemoveRange(this.current + 1, this.history.Count - this.current - 1);
            this.history.Add(uri.AbsoluteUri);
            this.current = this.history.Count - 1;
            this.Open();
        }

        public void Go(string url, LoadFlags flags)
        {
            this.Go(url);
        }

        public bool Back()
        {
            return this.Move(-1);
        }

        public bool Forward()
        {
            return this.Move(1);
        }

        public void Reload()
        {
            this.Open();
        }

        public void Reload(ReloadOption option)
        {
            this.Open();
        }

        private bool Move(int step)
        {
            if (this.current + step < 0 || this.current + step >= this.history.Count)
            {
                return false;
            }
            this.current += step;
            this.Open();
            return true;
        }

        private void Open()
        {
            if (this.current < 0)
            {
                return;
            }
            string address = this.history[this.current];
            Console.WriteLine("load " + address);
            this.LoadStarted?.Invoke(this, new LoadStartedEventArgs(address, ""));
            this.LoadCommited?.Invoke(this, new LoadCommitedEventArgs(address));
            this.LoadFinished?.Invoke(this, new LoadFinishedEventArgs(address));
        }

        /// <summary>
        /// These bodies are empty, so index navigation, Home, Stop, script execution and rendering
        /// do nothing in this stub, unlike a real engine.
        /// </summary>
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Home() { }
        public void Stop() { }
        public void Activate() { }
        public void Deactivate() { }
        public void ExecuteScript(string script) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
    }
}
