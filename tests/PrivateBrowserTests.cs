using System;
using System.Windows.Forms;
using WindowsApplication1.My;
using Xunit;

namespace WindowsApplication1
{
    public class PrivateBrowserTests
    {
        private sealed class StartedApplication : MyApplication
        {
            internal Form Opened;

            protected override void OnCreateMainForm()
            {
                base.OnCreateMainForm();
                this.Opened = this.MainForm;
                this.Opened.Shown += (sender, e) => this.Opened.Close();
            }
        }

        [Fact]
        public void StartOpensPrivateBrowserAndRunReturnsWhenItCloses()
        {
            StartedApplication application = new StartedApplication();
            application.Run(new string[0]);
            Assert.IsType<PrivateBrowser>(application.Opened);
            Assert.True(application.Opened.IsDisposed);
        }
    }
}
