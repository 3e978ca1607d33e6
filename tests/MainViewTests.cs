/*
 * Drives the main frame through WorkFolder.Start, which writes WhitePixel.ini and shows the view.
 * The tests then call the handlers of the model that the view built: key down, resize end and size
 * changed. They check the geometry read from the ini, the window region, one-pixel and stepped
 * moves with the arrow keys, and Shift resizing down to its minimum. They also check restoring
 * after a minimise, and that the ini written on quit is read back by the next start.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WhitePixel.Common;
using Xunit;

namespace WhitePixel.Tests
{
    public class MainViewTests : WorkFolder
    {
        [Fact]
        public void StartOpensTheFrameAtTheIniGeometry()
        {
            // The ini gets top, left, width and height in that order, so the frame opens with Left
            // 80 and Top 120.
            var wView = Start(120, 80, 300, 260);

            Assert.Equal("WhitePixel 20171206", wView.Text);
            Assert.Equal(new Rectangle(80, 120, 300, 260), wView.Bounds);
            Assert.Equal("集計(&Z)", wView.MenuItem_Sum.Text);
            Assert.Equal("終了(&Q)", wView.MenuItem_Quit.Text);
            // The minimum height is the window's non-client height plus the menu strip's height
            // plus a fixed 69 pixels.
            Assert.Equal(wView.Height - wView.ClientSize.Height + wView.MainMenuStrip.Height + 69, ComGlobal.gAppMiniSize.Height);
        }

        [Fact]
        public void RegionIsRebuiltOnEveryResize()
        {
            var wView = Start(50, 50, 300, 260);
            using (var wGraphics = wView.CreateGraphics())
            {
                // The region covers the whole window from its own origin and follows each change
                // of size.
                Assert.Equal(new RectangleF(0, 0, 300, 260), wView.Region.GetBounds(wGraphics));
                wView.Width = 340;
                wView.Height = 280;
                Assert.Equal(new RectangleF(0, 0, 340, 280), wView.Region.GetBounds(wGraphics));
            }
        }

        [Fact]
        public void ArrowsMoveTheFrameOnePixel()
        {
            var wView = Start(100, 100, 300, 260);
            var wModel = Model(wView);

            // The key handlers are called on the model directly, so no focus or real key messages
            // are needed.
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Left));
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Up));
            Assert.Equal(new Point(99, 99), wView.Location);
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Right));
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Right));
            // Two steps right and one down from (99,99) give (101,100).
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Down));
            Assert.Equal(new Point(101, 100), wView.Location);
        }

        [Fact]
        public void ModifiersSetTheStepAndShiftResizes()
        {
            var wView = Start(100, 100, 300, 260);
            var wModel = Model(wView);

            // Control gives a 10-pixel step (Left 100 to 110) and Alt a 20-pixel step (Top 100 to
            // 120); with both held, the step is 10 again, taking Left from 110 back to 100.
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Right | Keys.Control));
            Assert.Equal(110, wView.Left);
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Down | Keys.Alt));
            Assert.Equal(120, wView.Top);
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Left | Keys.Control | Keys.Alt));
            Assert.Equal(100, wView.Left);

            // With Shift held, Left and Up shrink the width and height by one and Right and Down
            // grow them, while the location stays at (100,120).
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Left | Keys.Shift));
            Assert.Equal(new Size(299, 260), wView.Size);
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Right | Keys.Shift));
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Right | Keys.Shift));
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Up | Keys.Shift));
            Assert.Equal(new Size(301, 259), wView.Size);
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Down | Keys.Shift));
            Assert.Equal(new Size(301, 260), wView.Size);
            Assert.Equal(new Point(100, 120), wView.Location);
        }

        [Fact]
        public void ShiftNeverShrinksBelowTheMinimum()
        {
            var wView = Start(100, 100, 300, 260);
            var wModel = Model(wView);
            var wMini = new Size(ComGlobal.gAppMiniSize.Width, ComGlobal.gAppMiniSize.Height);
            // The frame is set straight to the minimum size taken from ComGlobal.gAppMiniSize.
            wView.Size = wMini;

            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Left | Keys.Shift));
            wModel.MainView_KeyDown(new KeyEventArgs(Keys.Up | Keys.Shift));
            // Shrinking from the minimum leaves the size unchanged in both directions.
            Assert.Equal(wMini, wView.Size);
        }

        [Fact]
        public void RestoreAfterMinimiseReappliesTheSavedGeometry()
        {
            var wView = Start(100, 100, 300, 260);
            var wModel = Model(wView);
            wView.Location = new Point(140, 130);
            wView.Size = new Size(320, 270);
            // ResizeEnd records these bounds; the later resize to 360x300 is not recorded, because
            // no ResizeEnd follows it.
            wModel.MainView_ResizeEnd();
            wView.Size = new Size(360, 300);

            // SizeChanged is called by hand after each state change, first after minimising and
            // then after restoring.
            wView.WindowState = FormWindowState.Minimized;
            wModel.MainView_SizeChanged();
            wView.WindowState = FormWindowState.Normal;
            wModel.MainView_SizeChanged();

            // The restore applies the bounds recorded at ResizeEnd, not the 360x300 size set
            // afterwards.
            Assert.Equal(new Rectangle(140, 130, 320, 270), wView.Bounds);
        }

        [Fact]
        public void QuitWritesTheIniThatTheNextStartReads()
        {
            var wView = Start(100, 100, 300, 260);
            wView.Location = new Point(70, 60);
            wView.Size = new Size(330, 250);
            Model(wView).MainView_ResizeEnd();

            wView.MenuItem_Quit.PerformClick();

            Assert.True(wView.IsDisposed);
            // POS is written as top then left, the order Start writes, so Location (70,60) becomes
            // "60,70".
            Assert.Equal(new[] { "POS = 60,70", "SIZE = 330,250" }, File.ReadAllLines("WhitePixel.ini"));
            // Start without arguments reads that file back, and the new frame opens at the saved
            // bounds.
            Assert.Equal(new Rectangle(70, 60, 330, 250), Start().Bounds);
        }
    }
}
