using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhitePixel.Common.View
{
    /// <summary>
    /// フォームの基底Viewクラス
    /// </summary>
    public class ViewBase : Form
    {

        /// <summary>
        /// True only while OnLoad runs, so resize handling is skipped while the form is being
        /// built.
        /// </summary>
        bool mOnLoad = false;

        public ViewBase()
        {
            cstmComponent();
            //ダブルバッファを使用する
            this.DoubleBuffered = true;
        }



        //-----------------------------------------
        //          イベント
        //-----------------------------------------
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //カーソル(マウスカーソル)の表示形式を取得または設定します。
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
           
            // mOnLoad is set before redraw is suspended and cleared after it resumes, so every
            // resize raised by base.OnLoad is dropped.
            mOnLoad = true;
            // An exception from the Load handlers is shown with ComFnc.ExcepMsg, and redraw is
            // turned back on in any case.
            try
            {
                ComFnc.BegUpdate(this); //必須在此前面让控件不可见
                base.OnLoad(e);
            }
            catch (Exception wEx)
            {
                ComFnc.ExcepMsg(wEx);
            }
            finally
            {
                ComFnc.EndUpdate(this); //必須在此后，让控件可见
            }
            mOnLoad = false;

            //カーソル(マウスカーソル)の表示形式を取得または設定します。
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// アクティブ状態時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Resize events are suppressed during load only; after load they pass through as
            // normal.
            if (!mOnLoad)
            {
                base.OnResize(e);
            }
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void cstmComponent()
        {
        }
        /// <summary>
        /// ビューの中央にセットする
        /// </summary>
        /// <param name="pParentForm"></param>
        protected void MoveCenterOfParent(Form pParentForm)
        {
            // Centers this form over the parent's outer bounds; a larger child gets a negative
            // offset and overhangs the parent.
            this.Top = pParentForm.Top + ((pParentForm.Height - this.Height) / 2);
            this.Left = pParentForm.Left + ((pParentForm.Width - this.Width) / 2);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(439, 290);
            this.Name = "WtForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ExecWndProc runs before default handling, so derived views can inspect or alter the
        /// message first.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
           //前処理
           ExecWndProc(ref m);

            //メッセージ送信
           base.WndProc(ref m);
        }
        protected virtual void ExecWndProc(ref Message m)
        {
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// EnterKey to next control下一个控件由鼠标Tab键的顺序有关
        /// </summary>
        /// <param name="pE"></param>
        public void EnterToNextControl(KeyEventArgs pE)
        {
            Keys wMyKey = pE.KeyCode;
            //catch each char pressed and then handle it. 
            if (wMyKey == Keys.Enter)
            {
                // Enter acts like Tab, and Shift+Enter moves backwards. The key press is
                // suppressed so the control does not also receive the Enter.
                this.ProcessTabKey(!pE.Shift);
                pE.Handled = true;
                pE.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// コントロールのIMEを無効にする
        /// </summary>
        /// <param name="pSender"></param>
        public void IMENoneAsEnter(object pSender)
        {
            ((Control)pSender).ImeMode = ImeMode.Disable;
        }
    }
}
