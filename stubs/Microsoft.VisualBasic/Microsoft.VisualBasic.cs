// Stand-in for the parts of Microsoft.VisualBasic.dll that PrivateBrowser calls: Debian's Mono ships
// no runtime of it. Only the members the program uses, written from its callers.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public sealed class ObjectFlowControl
    {
        public static void CheckForSyncLockOnValueType(object Expression)
        {
            if (Expression != null && Expression.GetType().IsValueType)
            {
                throw new ArgumentException("SyncLock cannot be used on a value type.", "Expression");
            }
        }
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public delegate void ShutdownEventHandler(object sender, EventArgs e);

    public class WindowsFormsApplicationBase
    {
        public event ShutdownEventHandler Shutdown;

        protected bool EnableVisualStyles { get; set; }

        public bool SaveMySettingsOnExit { get; set; }

        protected Form MainForm { get; set; }

        protected virtual void OnCreateMainForm()
        {
        }

        /// <summary>
        /// This stub ignores commandLine and just shows MainForm, whereas the library's Run stores
        /// the arguments for CommandLineArgs.
        /// </summary>
        public void Run(string[] commandLine)
        {
            if (this.EnableVisualStyles)
            {
                Application.EnableVisualStyles();
            }
            this.OnCreateMainForm();
            Application.Run(this.MainForm);
            this.Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }
}
