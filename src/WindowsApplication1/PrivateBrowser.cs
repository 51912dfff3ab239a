/*
 * A WinForms window wraps a WebBrowser control with an address box and four buttons: Search
 * navigates to the typed text, Refresh reloads, Before goes back and After goes forward. The
 * constructor first subscribes the load handler, then records the form in a shared weak-reference
 * list, then builds the controls. The controls are assigned through the Button properties, whose
 * setters attach each Click handler, so no button works until InitializeComponent has run. When
 * the form is first shown, the browser opens a fixed home address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [DesignerGenerated]
    public class PrivateBrowser : Form
    {
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it
        /// unless something else assigns one.
        /// </summary>
        private IContainer components;
        [AccessedThroughProperty("WebBrowser1")]
        private WebBrowser _WebBrowser1;
        [AccessedThroughProperty("TextBox1")]
        private TextBox _TextBox1;
        /// <summary>
        /// The Button backing fields are written only through their properties, so each new button
        /// gets its Click handler attached.
        /// </summary>
        [AccessedThroughProperty("Button1")]
        private Button _Button1;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("Button3")]
        private Button _Button3;
        [AccessedThroughProperty("Button4")]
        private Button _Button4;
        /// <summary>
        /// This list is shared by every instance. It holds weak references, so being listed here
        /// never keeps a closed form alive.
        /// </summary>
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        [DebuggerNonUserCode]
        public PrivateBrowser()
        {
            // Subscribing before the controls exist is fine because Load fires only on first
            // display, and by then WebBrowser1 is set.
            this.Load += new EventHandler(Form1_Load);
            __ENCAddToList(this);
            InitializeComponent();
        }

        /// <summary>
        /// Adds a weak reference while holding a lock on the list. When the list is full, dead
        /// entries are compacted out first and Capacity is cut to the live count, so the Add grows
        /// a fresh array. For example, with Count and Capacity both 4 and one entry dead, three are
        /// kept, Capacity becomes 3, and the Add gives Count 4.
        /// </summary>
        [DebuggerNonUserCode]
        private static void __ENCAddToList(object value)
        {
            List<WeakReference> list = __ENCList;
            bool lockTaken = false;
            try
            {
                // The lockTaken overload lets the finally release the lock only if it was actually
                // acquired.
                System.Threading.Monitor.Enter(list, ref lockTaken);
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int index = 0;
                    // Two-index compaction: live entries slide down to position index in their
                    // original order, and the i != index test skips copying an entry onto itself.
                    for (int i = 0; i < __ENCList.Count; i += 1)
                    {
                        if (__ENCList[i].IsAlive)
                        {
                            if (i != index)
                                __ENCList[index] = __ENCList[i];
                            index += 1;
                        }
                    }
                    // Every slot from index onward holds either a dead reference or one that was
                    // already copied lower.
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(list);
            }
        }

        /// <summary>
        /// Because base.Dispose sits in the finally, the Form still disposes its controls if
        /// disposing components throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The browser is anchored on all four sides, so it grows with the window. The box and
        /// buttons are anchored only to the bottom and keep a row at y 545 below it. Layout is
        /// suspended until every control has been added.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateBrowser));
            this.WebBrowser1 = new WebBrowser();
            this.TextBox1 = new TextBox();
            this.Button1 = new Button();
            this.Button2 = new Button();
            this.Button3 = new Button();
            this.Button4 = new Button();
            this.SuspendLayout();

            this.WebBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.WebBrowser1.Location = new Point(-2, -3);
            this.WebBrowser1.MinimumSize = new Size(20, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.ScriptErrorsSuppressed = true;
            this.WebBrowser1.Size = new Size(982, 542);
            this.WebBrowser1.TabIndex = 0;

            this.TextBox1.Anchor = AnchorStyles.Bottom;
            this.TextBox1.BackColor = Color.GreenYellow;
            this.TextBox1.Font = new Font("Maiandra GD", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TextBox1.ForeColor = Color.Red;
            this.TextBox1.HideSelection = false;
            this.TextBox1.Location = new Point(192, 545);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new Size(717, 21);
            this.TextBox1.TabIndex = 1;

            this.Button1.Anchor = AnchorStyles.Bottom;
            this.Button1.BackColor = Color.Crimson;
            this.Button1.DialogResult = DialogResult.Cancel;
            this.Button1.Font = new Font("Arial Rounded MT Bold", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button1.ForeColor = SystemColors.Control;
            this.Button1.Location = new Point(915, 545);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(59, 23);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "Search";
            this.Button1.UseVisualStyleBackColor = false;

            this.Button2.Anchor = AnchorStyles.Bottom;
            this.Button2.BackColor = Color.Crimson;
            this.Button2.Font = new Font("Arial Rounded MT Bold", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button2.ForeColor = SystemColors.Control;
            this.Button2.Location = new Point(127, 545);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(59, 23);
            this.Button2.TabIndex = 3;
            this.Button2.Text = "Refresh";
            this.Button2.UseVisualStyleBackColor = false;

            this.Button3.Anchor = AnchorStyles.Bottom;
            this.Button3.BackColor = Color.Crimson;
            this.Button3.Font = new Font("Arial Rounded MT Bold", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button3.ForeColor = SystemColors.Control;
            this.Button3.Location = new Point(-2, 545);
            this.Button3.Name = "Button3";
            this.Button3.Size = new Size(59, 23);
            this.Button3.TabIndex = 4;
            this.Button3.Text = "Before";
            this.Button3.UseVisualStyleBackColor = false;

            this.Button4.Anchor = AnchorStyles.Bottom;
            this.Button4.BackColor = Color.Crimson;
            this.Button4.Font = new Font("Arial Rounded MT Bold", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button4.ForeColor = SystemColors.Control;
            this.Button4.Location = new Point(62, 545);
            this.Button4.Name = "Button4";
            this.Button4.Size = new Size(59, 23);
            this.Button4.TabIndex = 5;
            this.Button4.Text = "After";
            this.Button4.UseVisualStyleBackColor = false;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkOliveGreen;
            this.ClientSize = new Size(977, 571);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.WebBrowser1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "PrivateBrowser";
            this.Text = "PrivateBrowser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual WebBrowser WebBrowser1
        {
            [DebuggerNonUserCode]
            get => _WebBrowser1;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _WebBrowser1 = value;
        }

        internal virtual TextBox TextBox1
        {
            [DebuggerNonUserCode]
            get => _TextBox1;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _TextBox1 = value;
        }

        /// <summary>
        /// The setter is synchronized on the form. It builds a fresh delegate each time, and
        /// removal still works because delegates for the same method and target compare equal.
        /// Unhooking the old button before storing the new one means a replaced or cleared button
        /// never keeps firing Button1_Click.
        /// </summary>
        internal virtual Button Button1
        {
            [DebuggerNonUserCode]
            get => _Button1;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button1_Click);
                if (_Button1 != null)
                {
                    _Button1.Click -= handler;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += handler;
                }
            }
        }

        /// <summary>
        /// This is the same swap as Button1, wiring Button2_Click (Refresh).
        /// </summary>
        internal virtual Button Button2
        {
            [DebuggerNonUserCode]
            get => _Button2;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button2_Click);
                if (_Button2 != null)
                {
                    _Button2.Click -= handler;
                }
                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += handler;
                }
            }
        }

        /// <summary>
        /// This is the same swap, wiring Button3_Click (Before).
        /// </summary>
        internal virtual Button Button3
        {
            [DebuggerNonUserCode]
            get => _Button3;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button3_Click);
                if (_Button3 != null)
                {
                    _Button3.Click -= handler;
                }
                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += handler;
                }
            }
        }

        /// <summary>
        /// This is the same swap, wiring Button4_Click (After).
        /// </summary>
        internal virtual Button Button4
        {
            [DebuggerNonUserCode]
            get => _Button4;
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button4_Click);
                if (_Button4 != null)
                {
                    _Button4.Click -= handler;
                }
                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += handler;
                }
            }
        }

        /// <summary>
        /// The box text goes to Navigate unchanged. How a missing scheme or an empty box is handled
        /// is left to the control and its engine.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            WebBrowser1.Navigate(TextBox1.Text);
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            WebBrowser1.Refresh();
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            WebBrowser1.GoBack();
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            WebBrowser1.GoForward();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            WebBrowser1.Navigate("www.google.com");
        }
    }
}
