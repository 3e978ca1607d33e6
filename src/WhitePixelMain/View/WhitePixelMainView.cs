/*
 * Forwards each form and menu event straight to a WhitePixelMainModel built over this form, which
 * holds all the behaviour. The instance is also kept in a static field and exposed through View,
 * which MakeHtml uses to restore the window after the aggregate dialog closes.
 */
using System;
using System.Windows.Forms;
using WhitePixel.Common.View;
using WhitePixel.WhitePixelMain.Model;

namespace WhitePixel.WhitePixelMain.View
{
    public partial class WhitePixelMainView : ViewBase
    {
        /// <summary>
        /// Returns the most recently constructed form, because each construction overwrites the
        /// static field.
        /// </summary>
        public static WhitePixelMainView View
        {
            get
            {
                return view;
            }
        }
        private static WhitePixelMainView view;
        /// <summary>
        /// Created in the constructor and used by every handler below.
        /// </summary>
        private WhitePixelMainModel model;

        public WhitePixelMainView()
        {
            // The static reference must be set before the model is built, because the model and
            // other code reach the form through View. Both come before InitializeComponent, whose
            // auto-scaling already raises Resize.
            view = this;
            model = new WhitePixelMainModel(this);
            InitializeComponent();
        }

        // ==============================================================
        // イベント
        // ==============================================================

        /// <summary>Loadイベント</summary>
        private void WhitePixelMainView_Load(object sender, EventArgs e)
        {
            model.MainView_Load();
        }

        /// <summary>Moveイベント</summary>
        private void WhitePixelMainView_Move(object sender, EventArgs e)
        {
            model.MainView_Move();
        }

        /// <summary>️Resizeイベント</summary>
        private void WhitePixelMainView_Resize(object sender, EventArgs e)
        {
            model.MainView_Resize();
        }

        /// <summary>ResizeBeginイベント</summary>
        private void WhitePixelMainView_ResizeBegin(object sender, EventArgs e)
        {
        }

        /// <summary>ResizeEndイベント</summary>
        private void WhitePixelMainView_ResizeEnd(object sender, EventArgs e)
        {
            // Only the end of a resize is forwarded, because the model records the finished size.
            model.MainView_ResizeEnd();
        }

        /// <summary>KeyDownイベント</summary>
        private void WhitePixelMainView_KeyDown(object sender, KeyEventArgs e)
        {
            model.MainView_KeyDown(e);
        }

        /// <summary>FormClosingイベント</summary>
        private void WhitePixelMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on each close that raises FormClosing, including the Quit menu, so the ini file
            // is written then.
            model.MainView_FormClosing();
        }

        /// <summary>SizeChangedイベント</summary>
        private void WhitePixelMainView_SizeChanged(object sender, EventArgs e)
        {
            model.MainView_SizeChanged();
        }

        // ==============================================================
        // メニュー
        // ==============================================================

        /// <summary>
        /// 終了メニュー
        /// </summary>
        private void MenuItem_Quit_Click(object sender, EventArgs e)
        {
            model.MenuItem_Quit_Click();
        }

        /// <summary>
        /// 集計メニュー
        /// </summary>
        private void MenuItem_Sum_Click(object sender, EventArgs e)
        {
            // Blocks until the aggregate dialog has closed and any report has been written.
            model.MenuItem_Sum_Click();
        }

    } // end of WhitePixelMainView
}
