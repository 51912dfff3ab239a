using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindowsApplication1.My;
using Xunit;

namespace WindowsApplication1
{
    public class PrivateBrowserTests
    {
        private const string Home = "http://www.google.com/";

        private readonly List<string> loaded = new List<string>();

        private sealed class StartedApplication : MyApplication
        {
            internal Form Opened;
            internal List<string> Loaded;

            protected override void OnCreateMainForm()
            {
                base.OnCreateMainForm();
                // OnCreateMainForm runs inside Run before Application.Run, so hooking here catches
                // the home navigation triggered by Load.
                this.Opened = this.MainForm;
                ((PrivateBrowser)this.Opened).WebBrowser1.Navigated += (sender, e) => this.Loaded.Add(e.Url.ToString());
                // Load, and with it the home navigation, happens before Shown, so closing here
                // ends Application.Run after exactly one load.
                this.Opened.Shown += (sender, e) => this.Opened.Close();
            }
        }

        private PrivateBrowser Open()
        {
            PrivateBrowser browser = new PrivateBrowser();
            browser.WebBrowser1.Navigated += (sender, e) => this.loaded.Add(e.Url.ToString());
            browser.Show();
            return browser;
        }

        private static void Search(PrivateBrowser browser, string address)
        {
            browser.TextBox1.Text = address;
            browser.Button1.PerformClick();
        }

        [Fact]
        public void StartOpensPrivateBrowserOnTheHomePageAndRunReturnsWhenItCloses()
        {
            StartedApplication application = new StartedApplication { Loaded = this.loaded };
            application.Run(new string[0]);
            Assert.IsType<PrivateBrowser>(application.Opened);
            Assert.True(application.Opened.IsDisposed);
            Assert.Equal(new[] { Home }, this.loaded);
        }

        [Fact]
        public void SearchGoesToTheTypedAddressAndNowhereWithAnEmptyBox()
        {
            using (PrivateBrowser browser = this.Open())
            {
                Search(browser, "example.org/page");
                Search(browser, "https://example.com/a?b=1");
                // The expected list has no entry for the empty box.
                Search(browser, "");
            }
            Assert.Equal(new[] { Home, "http://example.org/page", "https://example.com/a?b=1" }, this.loaded);
        }

        [Fact]
        public void RefreshLoadsTheCurrentAddressAgain()
        {
            using (PrivateBrowser browser = this.Open())
            {
                Search(browser, "example.org");
                browser.Button2.PerformClick();
            }
            // Refresh reloads the current entry, so example.org appears twice.
            Assert.Equal(new[] { Home, "http://example.org/", "http://example.org/" }, this.loaded);
        }

        [Fact]
        public void BeforeGoesBackOneAndAfterForwardOne()
        {
            using (PrivateBrowser browser = this.Open())
            {
                Search(browser, "example.org");
                Search(browser, "example.com");
                browser.Button3.PerformClick();
                browser.Button3.PerformClick();
                browser.Button3.PerformClick();
                browser.Button4.PerformClick();
                Search(browser, "example.net");
                browser.Button3.PerformClick();
            }
            // Before twice from example.com reaches Home. The third Before does nothing at the
            // first entry. After returns to example.org. The new search drops example.com from the
            // forward history, so Before from example.net lands on example.org.
            Assert.Equal(new[] { Home, "http://example.org/", "http://example.com/", "http://example.org/", Home, "http://example.org/", "http://example.net/", "http://example.org/" }, this.loaded);
        }
    }
}
