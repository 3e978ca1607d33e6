/*
 * Counts how many pixels of the captured bitmap have each colour, using a background task started
 * once the dialog is shown. While it runs, it updates the dialog with progress, elapsed time and
 * an estimated finish. The counts go into ComGlobal.gDicRGB, keyed by a nine-digit RRRGGGBBB
 * string, for the main model to read after the dialog closes. The interrupt button sets mStopCalc,
 * which the loop checks after each pixel. Whether the count finishes or stops early, the method
 * ends by closing the dialog, which ends the caller's ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using WhitePixel.Common;
using WhitePixel.Common.Model;
using WhitePixel.WpAggregate.View;

namespace WhitePixel.WpAggregate.Model
{
    public class WpAggregateModel : ModelBase<WpAggregateView>
    {
        /// <summary>
        /// Written by the button handler and read by the task's loop. It is reset to false when a
        /// count starts.
        /// </summary>
        private bool mStopCalc;

        public WpAggregateModel(WpAggregateView pView) : base(pView)
        {
        }

        // ==============================================================
        // イベント
        // ==============================================================

        /// <summary>[BASE]初期表示時Loadイベント</summary>
        public void View_Load()
        {
        }

        /// <summary>[BASE]初期表示終了時Shownイベント</summary>
        public void View_Shown()
        {
            view.Activate();
            // Runs the count away from the form's thread, so that the dialog keeps handling input
            // such as the interrupt button.
            Task.Factory.StartNew(() =>
            {
                ProgressWork();
            });
        }

        public void button_Interrupt_Click()
        {
            mStopCalc = true;
        }

        private void ProgressWork()
        {
            long lTotalCount = ComGlobal.gBitmap.Width * ComGlobal.gBitmap.Height;
            mStopCalc = false;
            // A fresh dictionary, so counts from an earlier capture are discarded.
            ComGlobal.gDicRGB = new Dictionary<string, long>();
            long lDoneCount = 0;

            var StartTime = DateTime.Now;
            // Label updates are passed to ComFnc.CrossThread with the view, because this method
            // runs on a task.
            ComFnc.CrossThread(view, () =>
            {
                DispControlText(view.lab_TotalCount, lTotalCount.ToString("#,0"));
                DispControlText(view.lab_DispStartYear, StartTime.Year.ToString());
                DispControlText(view.lab_DispStartMonth, StartTime.Month.ToString());
                DispControlText(view.lab_DispStartDay, StartTime.Day.ToString());
                DispControlText(view.lab_DispStartHour, StartTime.Hour.ToString());
                DispControlText(view.lab_DispStartMin, StartTime.Minute.ToString());
                DispControlText(view.lab_DispStartSec, StartTime.Second.ToString());
                view.progBar_DoneParcent.Minimum = 0;
                view.progBar_DoneParcent.Maximum = 100;
            });

            long lPastSec = 0;
            // Columns form the outer loop and rows the inner loop. An interrupt leaves the counts
            // gathered so far in gDicRGB.
            for (int i = 0; i < ComGlobal.gBitmap.Width; i++)
            {
                for (int j = 0; j < ComGlobal.gBitmap.Height; j++)
                {
                    Color tColor = ComGlobal.gBitmap.GetPixel(i, j);
                    // Each channel is zero-padded to three digits, so R 5, G 128, B 255 gives
                    // "005128255". MakeHtml splits the key at these fixed positions.
                    string sRGB = string.Format("{0:000}{1:000}{2:000}", tColor.R, tColor.G, tColor.B);
                    if (ComGlobal.gDicRGB.ContainsKey(sRGB))
                    {
                        ComGlobal.gDicRGB[sRGB]++;
                    }
                    else
                    {
                        ComGlobal.gDicRGB[sRGB] = 1;
                    }
                    lDoneCount++;

                    ComFnc.CrossThread(view, () =>
                    {
                        DispControlText(view.lab_DoneCount, lDoneCount.ToString("#,0"));
                        double dParcent = CalcParcent(lDoneCount, lTotalCount);
                        DispControlText(view.lab_DoneParcent, dParcent.ToString("F1"));
                        view.progBar_DoneParcent.Value = (int)dParcent;
                        view.progBar_DoneParcent.Update();

                        DateTime NowTime = DateTime.Now;

                        // Dividing the ticks by TicksPerSecond gives whole seconds.
                        long ElapsedSec = (NowTime.Ticks - StartTime.Ticks) / TimeSpan.TicksPerSecond;
                        // For example, 3,725 seconds gives 1 hour, 2 minutes and 5 seconds.
                        long H1 = ElapsedSec / 3600;
                        long M1 = ElapsedSec % 3600 / 60;
                        long S1 = ElapsedSec % 60;
                        DispControlText(view.lab_DispElapseHour, H1.ToString());
                        DispControlText(view.lab_DispElapseMin, M1.ToString());
                        DispControlText(view.lab_DispElapseSec, S1.ToString());

                        // The estimate is refreshed only when the seconds value changes and at
                        // least 1% is done, which avoids dividing by very small percentages. For
                        // example, 30 seconds at 25% gives a 120-second total, 91 seconds
                        // remaining including the +1, and an end time 120 seconds after the start.
                        if (lPastSec != S1 && dParcent >= 1)
                        {
                            var EstimateTotalSec = (long)(ElapsedSec / dParcent * 100);
                            var RemainSec = EstimateTotalSec - ElapsedSec + 1;
                            var H2 = RemainSec / 3600;
                            var M2 = RemainSec % 3600 / 60;
                            var S2 = RemainSec % 60;
                            DispControlText(view.lab_DispRemainHour, H2.ToString());
                            DispControlText(view.lab_DispRemainMin, M2.ToString());
                            DispControlText(view.lab_DispRemainSec, S2.ToString());

                            var EndTime = StartTime.AddSeconds(EstimateTotalSec);
                            DispControlText(view.lab_DispEndYear, EndTime.Year.ToString());
                            DispControlText(view.lab_DispEndMonth, EndTime.Month.ToString());
                            DispControlText(view.lab_DispEndDay, EndTime.Day.ToString());
                            DispControlText(view.lab_DispEndHour, EndTime.Hour.ToString());
                            DispControlText(view.lab_DispEndMin, EndTime.Minute.ToString());
                            DispControlText(view.lab_DispEndSec, EndTime.Second.ToString());

                        }
                        lPastSec = S1;
                    });

                    // Checked after each pixel, and the matching check below also leaves the
                    // column loop.
                    if (mStopCalc)
                    {
                        break;
                    }
                }
                if (mStopCalc)
                {
                    break;
                }
            }
            // Closing the dialog ends ShowDialog in MakeHtml.
            ComFnc.CrossThread(view, () =>
            {
                view.Close();
            });
        }

        private void DispControlText(Control pControl, string pDispStr)
        {
            // Update repaints the control immediately instead of waiting for the next paint.
            pControl.Text = pDispStr;
            pControl.Update();
        }

        private double CalcParcent(long pDoneCount, long pTotalCount)
        {
            // For example, 14,742 of 58,968 gives 25.0.
            return (double)pDoneCount / pTotalCount * 100;
        }

    } // end of WpAggregateModel
}
