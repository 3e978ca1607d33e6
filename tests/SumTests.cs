/*
 * Tests the 集計 count. A borderless top-most form paints a known image over the frame's client
 * area, and the menu item then runs the count. The tests read the captured CapImg.png, the labels
 * of the static WpAggregateView.View and the RGB.html report. Rows pulls each colour row out of
 * the report as hex code, red, green, blue, count and share, so whole rows can be compared. The
 * cases are a two-colour image, an image with more colours than ComCst.Num.MaxList, an interrupted
 * count, and how MakeImage sizes the picture tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WhitePixel.Common;
using WhitePixel.Common.Model;
using WhitePixel.WhitePixelMain.View;
using WhitePixel.WpAggregate.View;
using Xunit;

namespace WhitePixel.Tests
{
    public class SumTests : WorkFolder
    {
        /// <summary>Puts a borderless form showing pImage over the frame's client area.</summary>
        private static void Cover(WhitePixelMainView pView, Bitmap pImage)
        {
            // TopMost keeps the cover above the frame so the capture sees the image, and the
            // Manual start position lets Bounds, placed at the frame's client origin, take effect.
            var wCover = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                BackgroundImage = pImage,
                Bounds = new Rectangle(pView.PointToScreen(Point.Empty), pView.ClientSize)
            };
            wCover.Show();
            // Refresh and DoEvents paint the image before the count starts capturing.
            wCover.Refresh();
            Application.DoEvents();
        }

        /// <summary>The capture rectangle: 34 pixels inside the window's borders, caption and menu.</summary>
        private static Size Inside(WhitePixelMainView pView)
        {
            // The width is the client width less 34 on each side; the height is the outer height
            // less both borders, the caption, the menu strip and 34 at top and bottom. A 200-pixel
            // client width gives 132.
            return new Size(pView.ClientSize.Width - 68, pView.Height - 2 * ComFnc.GetBorderWidthY(pView)
                            - SystemInformation.CaptionHeight - pView.MainMenuStrip.Height - 68);
        }

        /// <summary>
        /// Runs 集計 from its menu; Mono's shell throws on opening any document. As under a debugger
        /// on Windows, a control touched from another thread than its own throws meanwhile.
        /// </summary>
        private static void Sum(WhitePixelMainView pView)
        {
            // With the check on, touching a control from a worker thread throws, so the count must
            // marshal such calls; the finally turns it back off for the other tests.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                pView.MenuItem_Sum.PerformClick();
            }
            catch (Win32Exception)
            {
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        private static string[] Rows(string pHtml)
        {
            // Each match skips group 0 and joins the six captures with spaces; the count may carry
            // thousands separators and the share a decimal point.
            return Regex.Matches(pHtml, "<td BgColor=\"#(\\w+)\"></td>\\s+.*>(\\d+)</td>\\s+.*>(\\d+)</td>\\s+.*>(\\d+)</td>\\s+.*>([\\d,]+)</td>\\s+.*>([\\d.]+)</td>")
                .Cast<Match>().Select(m => string.Join(" ", m.Groups.Cast<Group>().Skip(1).Select(g => g.Value))).ToArray();
        }

        [Fact]
        public void SumCountsEveryColourAndWritesTheReport()
        {
            var wView = Start(60, 60, 200, 180);
            var wInside = Inside(wView);
            var wImage = new Bitmap(wView.ClientSize.Width, wView.ClientSize.Height);
            using (var wGraphics = Graphics.FromImage(wImage))
            {
                wGraphics.Clear(Color.FromArgb(0, 0, 255));
                // The red strip is 44 pixels wide from the client's left edge, so after the
                // 34-pixel margin 10 columns of it fall inside the capture; the rest is blue.
                wGraphics.FillRectangle(Brushes.Red, 0, 0, 34 + 10, wImage.Height);
            }
            Cover(wView, wImage);

            Sum(wView);

            // Expected counts: every captured pixel in total, 10 columns of red, and blue for the
            // rest.
            long wTotal = wInside.Width * wInside.Height;
            long wRed = 10 * wInside.Height;
            using (var wCapture = new Bitmap("CapImg.png"))
            {
                Assert.Equal(wInside, wCapture.Size);
            }
            // When the count has finished, the total and done labels match with thousands
            // separators, and the share reads 100.0 with the bar full.
            Assert.Equal(wTotal.ToString("#,0"), WpAggregateView.View.lab_TotalCount.Text);
            Assert.Equal(wTotal.ToString("#,0"), WpAggregateView.View.lab_DoneCount.Text);
            Assert.Equal("100.0", WpAggregateView.View.lab_DoneParcent.Text);
            Assert.Equal(100, WpAggregateView.View.progBar_DoneParcent.Value);
            string wHtml = File.ReadAllText("RGB.html");
            Assert.StartsWith("<!DOCTYPE html>", wHtml);
            Assert.Contains("<img src=\"CapImg.png\">", wHtml);
            // Channels are written with three digits and the share with two decimals; blue, which
            // has the larger count and the lower code, is listed first.
            Assert.Equal(new[]
            {
                string.Format("0000FF 000 000 255 {0:#,0} {1:00.00}", wTotal - wRed, (wTotal - wRed) * 100.0 / wTotal),
                string.Format("FF0000 255 000 000 {0:#,0} {1:00.00}", wRed, wRed * 100.0 / wTotal)
            }, Rows(wHtml));
            Assert.Contains(">End Of List</td>", wHtml);
        }

        [Fact]
        public void ReportStopsAfterMaxListColours()
        {
            var wView = Start(0, 0, 300, 280);
            var wImage = new Bitmap(wView.ClientSize.Width, wView.ClientSize.Height);
            // Each pixel gets a distinct colour from its index wNo = y * width + x, split into
            // red, green and blue bytes; index 300, for example, becomes (0, 1, 44).
            for (int wX = 0; wX < wImage.Width; wX++)
            {
                for (int wY = 0; wY < wImage.Height; wY++)
                {
                    int wNo = wY * wImage.Width + wX;
                    wImage.SetPixel(wX, wY, Color.FromArgb(wNo >> 16, (wNo >> 8) & 255, wNo & 255));
                }
            }
            Cover(wView, wImage);
            // The capture must hold more distinct colours than MaxList, or the cap is never
            // reached.
            Assert.True(Inside(wView).Width * Inside(wView).Height > ComCst.Num.MaxList);

            Sum(wView);

            string wHtml = File.ReadAllText("RGB.html");
            // The report stops at 30000 rows, and its last line says that more colours existed.
            Assert.Equal(30000, Rows(wHtml).Length);
            Assert.Contains(">End Of List [Over Than 30000]</td>", wHtml);
        }

        [Fact]
        public void InterruptClosesWithAbortAndWritesNoReport()
        {
            var wView = Start(60, 60, 400, 300);
            // While the menu click blocks, the timer presses the interrupt button as soon as the
            // count window is visible.
            var wTimer = new Timer { Interval = 300 };
            wTimer.Tick += (s, e) =>
            {
                if (WpAggregateView.View != null && WpAggregateView.View.Visible)
                {
                    wTimer.Stop();
                    ((Button)WpAggregateView.View.Controls["button_Interrupt"]).PerformClick();
                }
            };
            wTimer.Start();

            wView.MenuItem_Sum.PerformClick();
            wTimer.Stop();

            // Interrupting sets DialogResult to Abort, and no RGB.html is written.
            Assert.Equal(DialogResult.Abort, WpAggregateView.View.DialogResult);
            Assert.False(File.Exists("RGB.html"));
            // The per-colour counts in ComGlobal.gDicRGB are summed, and messages are pumped for
            // half a second; an unchanged sum shows that counting did not go on afterwards.
            long wDone = ComGlobal.gDicRGB.Values.Sum();
            for (var wUntil = DateTime.Now.AddMilliseconds(500); DateTime.Now < wUntil;)
            {
                Application.DoEvents();
            }
            Assert.Equal(wDone, ComGlobal.gDicRGB.Values.Sum());
            // The sum is below the capture's pixel count, so the count was cut short, and the
            // frame is back in its normal state.
            Assert.True(wDone < Inside(wView).Width * Inside(wView).Height);
            Assert.Equal(FormWindowState.Normal, wView.WindowState);
        }

        [Fact]
        public void ImageIsScaledToFiveHundredOnItsLongSide()
        {
            // MakeImage reads the bitmap from ComGlobal.gBitmap, so each assignment changes its
            // next result.
            var wHtml = new RGBHtml();
            ComGlobal.gBitmap = new Bitmap(499, 300);
            // A 499x300 image already fits within 500 and gets no size attributes.
            Assert.Contains("<img src=\"CapImg.png\">", wHtml.MakeImage());
            ComGlobal.gBitmap = new Bitmap(800, 200);
            // An 800x200 image becomes 500 wide and 200 * 500 / 800 = 125 high.
            Assert.Contains("<img src=\"CapImg.png\" height=\"125\" width=\"500\">", wHtml.MakeImage());
            ComGlobal.gBitmap = new Bitmap(300, 600);
            // A 300x600 image becomes 500 high and 300 * 500 / 600 = 250 wide.
            Assert.Contains("<img src=\"CapImg.png\" height=\"500\" width=\"250\">", wHtml.MakeImage());
        }
    }
}
