/*
 * Turns the main form into a see-through frame over the screen and, on request, captures the
 * framed pixels and reports their colours as an HTML page. Load reads the saved position and size
 * from the ini file into ComGlobal, applies them and cuts the form's Region. Resize recuts the
 * Region, Move and ResizeEnd copy the window's bounds back into ComGlobal, and FormClosing writes
 * those values to the ini file. DrawSolid stores the capture corners in mLT_X, mLT_Y, mRB_X and
 * mRB_Y. MakeHtml reads those corners to grab the bitmap, minimises the form while the aggregate
 * dialog fills ComGlobal.gDicRGB, then writes and starts the HTML file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WhitePixel.Common;
using WhitePixel.Common.Model;
using WhitePixel.WhitePixelMain.View;
using WhitePixel.WpAggregate.View;

namespace WhitePixel.WhitePixelMain.Model
{
    public class WhitePixelMainModel : ModelBase<WhitePixelMainView>
    {
        /// <summary>
        /// Left-top and right-bottom corners of the capture area. Every DrawSolid call recomputes
        /// them, so they follow the current window size, and MakeHtml passes them unchanged to
        /// ComFnc.GetAreaBitmap.
        /// </summary>
        private int mLT_X;
        private int mLT_Y;
        private int mRB_X;
        private int mRB_Y;

        /// <summary>
        /// Offsets of the client-area rectangle inside the window. mPosX and mPosY are its left and
        /// top edges, and the two Minus values are how much narrower and shorter it is than the
        /// window. DrawSolid sets them before calling the rectangle helpers that read them.
        /// </summary>
        private int mPosX;
        private int mPosY;
        private int mPosMinusWidth;
        private int mPosMinusHeight;
        /// <summary>
        /// Set when the window is minimised, so that the next return to Normal reapplies the stored
        /// size and position. Every other window state clears it.
        /// </summary>
        private bool mResetFormFlg;

        public WhitePixelMainModel(WhitePixelMainView pView)
            : base(pView)
        {
        }

        // ==============================================================
        // イベント
        // ==============================================================

        /// <summary>Loadイベント</summary>
        public void MainView_Load()
        {
            view.Text = string.Format("{0} {1}", ComCst.AppName, ComCst.Version);
            // Order matters: InitRead fills gAppSize and gAppPos, SetSize and SetPosition apply
            // them, and DrawSolid then cuts the Region for the resulting size.
            InitRead();
            SetSize();
            SetPosition();
            DrawSolid();

            // 小サイズの許容サイズを計算
            ComGlobal.gAppMiniSize.Width = (ComCst.SquareWidth.Inside + ComFnc.GetBorderWidthX(view)) * 2 + 1;
            // Minimum height: the non-client height plus the menu height plus twice the Inside
            // margin, plus 1.
            ComGlobal.gAppMiniSize.Height = view.Height - view.ClientSize.Height + view.MainMenuStrip.Height + ComCst.SquareWidth.Inside * 2 + 1;

            // ウィンドウ位置保存ON
            ComGlobal.gRecordPos = true;
        }

        /// <summary>FormClosingイベント</summary>
        public void MainView_FormClosing()
        {
            // Saves the position and size last recorded in ComGlobal by Move and ResizeEnd.
            InitWrite();
        }

        /// <summary>SizeChangedイベント</summary>
        public void MainView_SizeChanged()
        {
            // Minimising the window, by the user or by MakeHtml, sets the flag. The following
            // change back to Normal then reapplies gAppSize and gAppPos, which restores the bounds
            // recorded before minimising.
            switch (view.WindowState)
            {
                case FormWindowState.Normal:
                    if (mResetFormFlg)
                    {
                        SetSize();
                        SetPosition();
                    }
                    mResetFormFlg = false;
                    break;
                case FormWindowState.Maximized:
                    mResetFormFlg = false;
                    break;
                case FormWindowState.Minimized:
                    mResetFormFlg = true;
                    break;
                default:
                    mResetFormFlg = false;
                    break;
            }
        }

        /// <summary>Moveイベント</summary>
        public void MainView_Move()
        {
            // Stays false until Load has finished, so moves caused while the form is being set up
            // are not recorded as the saved position. A minimised window is moved off-screen, which
            // must not be kept as the position to save either.
            if (ComGlobal.gRecordPos && view.WindowState != FormWindowState.Minimized)
            {
                ComGlobal.gAppPos.Top = view.Top;
                ComGlobal.gAppPos.Left = view.Left;
            }
        }

        /// <summary>️Resizeイベント</summary>
        public void MainView_Resize()
        {
            // 描画更新抑止開始
            ComFnc.BegUpdate(view);
            // 透明部分の作成
            DrawSolid();
            // サイズ許容範囲調整
            // Enforces the minimum computed in Load, so the capture area and frame keep a positive
            // size.
            if (view.Width < ComGlobal.gAppMiniSize.Width)
            {
                // With Inside at 34 and a 4-pixel border, the minimum width from Load is (34 + 4)
                // * 2 + 1 = 77. Setting Width here raises Resize again, so DrawSolid reruns at the
                // clamped size.
                view.Width = ComGlobal.gAppMiniSize.Width;
            }
            if (view.Height < ComGlobal.gAppMiniSize.Height)
            {
                view.Height = ComGlobal.gAppMiniSize.Height;
            }
            // 描画抑止を解除
            ComFnc.EndUpdate(view);
        }

        /// <summary>ResizeBeginイベント</summary>
        public void MainView_ResizeBegin()
        {
        }

        /// <summary>ResizeEndイベント</summary>
        public void MainView_ResizeEnd()
        {
            // Skipped while minimised, so a minimised size is never stored as the size to restore.
            if (view.WindowState != FormWindowState.Minimized)
            {
                ComGlobal.gAppSize.Width = view.Width;
                ComGlobal.gAppSize.Height = view.Height;
            }
        }

        /// <summary>KeyDownイベント</summary>
        public void MainView_KeyDown(KeyEventArgs pE)
        {
            OperateForm(pE);
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void MenuItem_Quit_Click()
        {
            // Close raises FormClosing, so the ini file is written on this path as well.
            view.Close();
        }

        /// <summary>
        /// 集計
        /// </summary>
        public void MenuItem_Sum_Click()
        {
            Cursor.Current = Cursors.WaitCursor;
            MakeHtml();
            Cursor.Current = Cursors.Default;
        }

        private void MakeHtml()
        {
            // The previous capture is disposed before it is replaced, so the aggregate dialog
            // reads only the new bitmap through ComGlobal.gBitmap.
            if (ComGlobal.gBitmap != null)
            {
                ComGlobal.gBitmap.Dispose();
            }
            ComGlobal.gBitmap = ComFnc.GetAreaBitmap(view, mLT_X, mLT_Y, mRB_X, mRB_Y);
            // Saved under a relative file name, so it lands in the current directory.
            ComGlobal.gBitmap.Save(ComCst.CapImg);

            // 集計処理
            view.WindowState = FormWindowState.Minimized;
            // The main window is minimised just before this. ShowDialog blocks until the aggregate
            // dialog closes itself, whether its count finished or was interrupted, and by then
            // gDicRGB holds the counts.
            WpAggregateView oAggregateView = new WpAggregateView();
            // An Abort result skips the report, but the window is still restored at the end.
            if (oAggregateView.ShowDialog() != DialogResult.Abort)
            {
                // Total pixel count, used as the denominator of every percentage. A 324x182
                // capture gives 58,968.
                long lTotalCount = ComGlobal.gBitmap.Width * ComGlobal.gBitmap.Height;
                var qry = from x in ComGlobal.gDicRGB orderby x.Value descending select x;

                RGBHtml html = new RGBHtml();
                // Overwrites any earlier report and writes UTF-8 text.
                StreamWriter sw = new StreamWriter(ComCst.Path.HtmFile, false, Encoding.GetEncoding("utf-8"));
                WriteConts(sw, html.MakeHeader());
                WriteConts(sw, html.MakeImage());
                WriteConts(sw, html.MakeTableTitle());

                long lOrder = 1;
                foreach (var item in qry)
                {
                    // Keys are nine digits, three per channel, as the aggregate model builds them.
                    // For example, "005128255" splits into 005, 128 and 255.
                    string sRedVal = item.Key.Substring(0, 3);
                    string sGreenVal = item.Key.Substring(3, 3);
                    string sBlueVal = item.Key.Substring(6, 3);
                    // Share of all captured pixels as a percentage. A colour with 14,742 of 58,968
                    // pixels gives 25.
                    WriteConts(sw, html.MakeItem(lOrder++, sRedVal, sGreenVal, sBlueVal, item.Value, (double)item.Value / lTotalCount * 100));
                    // At most MaxList rows are written. lOrder is already one past the last row
                    // here, so it exceeds MaxList only when the limit is reached.
                    if (lOrder > ComCst.Num.MaxList)
                    {
                        break;
                    }
                }
                string sEndMsg = string.Empty;
                // The note that the list was cut comes only when there are more colours than rows.
                if (ComGlobal.gDicRGB.Count > ComCst.Num.MaxList)
                {
                    sEndMsg = string.Format("End Of List [Over Than {0}]", ComCst.Num.MaxList);
                }
                else
                {
                    sEndMsg = "End Of List";
                }
                WriteConts(sw, html.MakeEndOfList(sEndMsg));
                WriteConts(sw, html.MakeFooter());
                // Closing flushes the writer before the file is handed to Process.Start below.
                sw.Close();

                var psi = new ProcessStartInfo()
                {
                    FileName = ComCst.Path.HtmFile,
                    WindowStyle = ProcessWindowStyle.Maximized
                };
                Process.Start(psi);
            }

            // Restoring to Normal raises SizeChanged. Because minimising set mResetFormFlg, that
            // handler reapplies the stored size and position.
            WhitePixelMainView.View.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Writes each string of a section as its own line, in list order.
        /// </summary>
        private void WriteConts(StreamWriter pSw, List<string> pConts)
        {
            for (int i = 0; i < pConts.Count; i++)
            {
                pSw.WriteLine(pConts[i]);
            }
        }

        // ==============================================================
        // [INIT]基本設定
        // ==============================================================

        /// <summary>
        /// iniファイル読込
        /// </summary>
        private void InitRead()
        {
            // Without the file, gAppPos and gAppSize keep whatever values ComGlobal already holds.
            if (File.Exists(ComCst.Path.IniFile))
            {
                foreach (string sLine in File.ReadLines(ComCst.Path.IniFile))
                {
                    // Each line has the form KEY = a,b, and the switch skips unknown keys. POS
                    // gives top then left, and SIZE gives width then height, so "POS = 100,200"
                    // sets Top to 100 and Left to 200.
                    string[] splLine = sLine.Split('=');
                    string sIniCmd = splLine[0].Trim();
                    switch (sIniCmd)
                    {
                        case ComCst.IniCmd.POS:
                            string[] splPos = splLine[1].Trim().Split(',');
                            ComGlobal.gAppPos.Top = int.Parse(splPos[0]);
                            ComGlobal.gAppPos.Left = int.Parse(splPos[1]);
                            break;
                        case ComCst.IniCmd.SIZE:
                            string[] splSize = splLine[1].Trim().Split(',');
                            ComGlobal.gAppSize.Width = int.Parse(splSize[0]);
                            ComGlobal.gAppSize.Height = int.Parse(splSize[1]);
                            break;
                    }
                }
            }

        } // end of InitRead()

        /// <summary>
        /// iniファイル書込
        /// </summary>
        private void InitWrite()
        {
            var list = new List<string>();
            // Uses the same KEY = a,b layout and top-then-left order that InitRead parses, so the
            // file reads back to the same values.
            list.Add(string.Format("{0} = {1},{2}", ComCst.IniCmd.POS, ComGlobal.gAppPos.Top, ComGlobal.gAppPos.Left));
            list.Add(string.Format("{0} = {1},{2}", ComCst.IniCmd.SIZE, ComGlobal.gAppSize.Width, ComGlobal.gAppSize.Height));

            // Overwrites the ini file and writes it as Shift_JIS.
            StreamWriter sw = new StreamWriter(ComCst.Path.IniFile, false, Encoding.GetEncoding("shift_jis"));
            for (int i = 0; i < list.Count; i++)
            {
                sw.WriteLine(list[i]);
            }
            sw.Close();
        }

        /// <summary>
        /// 表示座標を変更
        /// </summary>
        private void SetPosition()
        {
            view.Top = ComGlobal.gAppPos.Top;
            view.Left = ComGlobal.gAppPos.Left;
        }

        /// <summary>
        /// 表示サイズを変更
        /// </summary>
        private void SetSize()
        {
            view.Width = ComGlobal.gAppSize.Width;
            view.Height = ComGlobal.gAppSize.Height;
        }

        /// <summary>
        /// 正方形を描画する
        /// </summary>
        private void DrawSolid()
        {
            view.SetBounds(view.Left, view.Top, view.Width, view.Height);

            int iBorderWidthX = ComFnc.GetBorderWidthX(view);
            int iBorderWidthY = ComFnc.GetBorderWidthY(view);
            // Example with 4-pixel borders, an 18-pixel caption and a 24-pixel menu: mPosX = 4,
            // mPosY = 4 + 18 + 24 = 46, mPosMinusWidth = 8 and mPosMinusHeight = 46 + 4 = 50.
            mPosX = iBorderWidthX;
            mPosY = iBorderWidthY + SystemInformation.CaptionHeight + view.MainMenuStrip.Height;
            mPosMinusWidth = iBorderWidthX * 2;
            mPosMinusHeight = mPosY + iBorderWidthY;

            // Inside is 34, which equals Diff (32) plus Line (2), so the area starts just within
            // the drawn line. For a 400x300 window with the numbers above and a menu top padding
            // of 2: mLT_X = 34, mLT_Y = 34 + 24 + 2 = 60, mRB_X = 34 + 400 - 8 - 68 = 358 and
            // mRB_Y = 60 + 300 - 50 - 68 = 242. That is a 324x182 area, the same size as the inner
            // rectangle.
            mLT_X = ComCst.SquareWidth.Inside;
            mLT_Y = ComCst.SquareWidth.Inside + view.MainMenuStrip.Height + view.MainMenuStrip.Padding.Top;
            mRB_X = mLT_X + view.Width - mPosMinusWidth - (ComCst.SquareWidth.Inside * 2);
            mRB_Y = mLT_Y + view.Height - mPosMinusHeight - (ComCst.SquareWidth.Inside * 2);

            // The path's default Alternate fill mode makes nested rectangles switch between inside
            // and outside. The window minus the client area stays, the outer line rectangle adds
            // back a ring, and the inner rectangle removes that ring's middle. The result is a
            // Line-wide outline Diff pixels inside the client area, with everything within it
            // transparent.
            GraphicsPath path = new GraphicsPath();

            //  画面内矩形
            DrawSolidAddWindowRectangle(path);
            //  画面矩形
            DrawSolidAddClientRectangle(path);
            //  中矩形
            DrawSolidAddLineInnerRectangle(path, ComCst.SquareWidth.Diff, ComCst.SquareWidth.Line);
            //  表示矩形
            DrawSolidAddLineOuterRectangle(path, ComCst.SquareWidth.Diff);

            // Setting the Region is what gives the form this shape, and because Resize calls
            // DrawSolid, the shape follows every size change.
            view.Region = new Region(path);
            path.Dispose();
        }

        /// <summary>画面内矩形</summary>
        private void DrawSolidAddWindowRectangle(GraphicsPath pPath)
        {
            // The whole window, which forms the outermost layer of the path.
            int iX1 = 0;
            int iY1 = 0;
            int iWidth = view.Width;
            int iHeight = view.Height;
            pPath.AddRectangle(new Rectangle(iX1, iY1, iWidth, iHeight));
        }

        /// <summary>画面矩形</summary>
        private void DrawSolidAddClientRectangle(GraphicsPath pPath)
        {
            // The area below the caption and the menu. With the example numbers it is (4, 46, 392,
            // 250).
            int iX1 = mPosX;
            int iY1 = mPosY;
            int iWidth = view.Width - mPosMinusWidth;
            int iHeight = view.Height - mPosMinusHeight;
            pPath.AddRectangle(new Rectangle(iX1, iY1, iWidth, iHeight));
        }

        /// <summary>中矩形</summary>
        private void DrawSolidAddLineInnerRectangle(GraphicsPath pPath, int pDifWidth, int pLinWidth)
        {
            // (38, 80, 324, 182) with the example numbers, matching the capture area's size.
            int iX1 = mPosX + pDifWidth + pLinWidth;
            int iY1 = mPosY + pDifWidth + pLinWidth;
            int iWidth = view.Width - mPosMinusWidth - ((pDifWidth + pLinWidth) * 2);
            int iHeight = view.Height - mPosMinusHeight - ((pDifWidth + pLinWidth) * 2);
            pPath.AddRectangle(new Rectangle(iX1, iY1, iWidth, iHeight));
        }

        /// <summary>表示矩形</summary>
        private void DrawSolidAddLineOuterRectangle(GraphicsPath pPath, int pDifWidth)
        {
            // (36, 78, 328, 186) with the example numbers. The 2-pixel gap to the inner rectangle
            // is the visible line.
            int iX1 = mPosX + pDifWidth;
            int iY1 = mPosY + pDifWidth;
            int iWidth = view.Width - mPosMinusWidth - (pDifWidth * 2);
            int iHeight = view.Height - mPosMinusHeight - (pDifWidth * 2);
            pPath.AddRectangle(new Rectangle(iX1, iY1, iWidth, iHeight));
        }

        /// <summary>
        /// 画面矩形を操作する
        /// </summary>
        /// <param name="pE"></param>
        private void OperateForm(KeyEventArgs pE)
        {
            // Shift
            if ((pE.Modifiers & Keys.Shift) == Keys.Shift)
            {
                // With Shift held, the arrow keys resize by one pixel and the Control and Alt
                // checks below are ignored. Left and Up shrink the window, while Right and Down
                // grow it, because SizeWidth subtracts its argument.
                switch (pE.KeyCode)
                {
                    case Keys.Left:
                        SizeWidth(1);
                        break;
                    case Keys.Right:
                        SizeWidth(-1);
                        break;
                    case Keys.Up:
                        SizeHeight(-1);
                        break;
                    case Keys.Down:
                        SizeHeight(1);
                        break;

                    default:
                        break;
                }
                return;
            }
            // 1:基本 10:Control 20:Alt

            int iModeVal = 0;
            // Control is checked first, so Ctrl+Alt moves by 10. Without either modifier the step
            // is 1.
            if ((pE.Modifiers & Keys.Control) == Keys.Control)
            {
                iModeVal = 10;
            }
            else if ((pE.Modifiers & Keys.Alt) == Keys.Alt)
            {
                iModeVal = 20;
            }
            else
            {
                iModeVal = 1;
            }

            switch (pE.KeyCode)
            {
                case Keys.Left:
                    MoveLeft(iModeVal);
                    break;
                case Keys.Right:
                    MoveRight(iModeVal);
                    break;
                case Keys.Up:
                    MoveUp(iModeVal);
                    break;
                case Keys.Down:
                    MoveDown(iModeVal);
                    break;

                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// 上方向
        /// </summary>
        private void MoveUp(int pModeVal)
        {
            view.Top -= pModeVal;
        }

        /// <summary>
        /// 下方向
        /// </summary>
        private void MoveDown(int pModeVal)
        {
            view.Top += pModeVal;
        }

        /// <summary>
        /// 右方向
        /// </summary>
        private void MoveRight(int pModeVal)
        {
            view.Left += pModeVal;
        }

        /// <summary>
        /// 左方向
        /// </summary>
        private void MoveLeft(int pModeVal)
        {
            view.Left -= pModeVal;
        }

        /// <summary>
        /// 高さ変更
        /// </summary>
        private void SizeHeight(int pSizeVal)
        {
            view.Height += pSizeVal;
        }

        /// <summary>
        /// 幅変更
        /// </summary>
        private void SizeWidth(int pSizeVal)
        {
            // This method subtracts while SizeHeight adds, and OperateForm chooses its signs to
            // match.
            view.Width -= pSizeVal;
        }

    } // end of WhitePixelMainModel
}
