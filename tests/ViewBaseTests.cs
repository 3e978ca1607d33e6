/*
 * Tests the ViewBase form base through ProbeView, a subclass with three jobs. It counts Resize
 * events, records how many arrive while its own Load handler widens it, and exposes the protected
 * MoveCenterOfParent. The tests check that resize events are held back only during load, and that
 * a failing Load handler shows a box while the form still opens. They also check the Enter-key
 * focus helper, the IME helper and centring on a parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WhitePixel.Common.View;
using Xunit;

namespace WhitePixel.Tests
{
    public class ViewBaseTests : WorkFolder
    {
        private class ProbeView : ViewBase
        {
            public int mResizes;
            /// <summary>
            /// -1 means Load has not run yet; afterwards it holds the number of Resize events
            /// raised while Load widened the form.
            /// </summary>
            public int mResizesInLoad = -1;

            public ProbeView()
            {
                Resize += (s, e) => mResizes++;
                Load += (s, e) =>
                {
                    int wBefore = mResizes;
                    // Widening inside Load would raise Resize; the test expects none to reach this
                    // handler while loading.
                    Width += 30;
                    mResizesInLoad = mResizes - wBefore;
                };
            }

            public void CenterOn(Form pParent)
            {
                MoveCenterOfParent(pParent);
            }
        }

        [Fact]
        public void OnLoadHoldsBackResizeOnlyWhileLoading()
        {
            var wView = new ProbeView();
            wView.Show();
            Assert.Equal(0, wView.mResizesInLoad);

            int wBefore = wView.mResizes;
            // Once loading is over, a width change raises exactly one Resize.
            wView.Width += 10;
            Assert.Equal(wBefore + 1, wView.mResizes);

            // A failing Load handler is shown, and the form still opens.
            var wFailing = new ProbeView();
            wFailing.Load += (s, e) => { throw new InvalidOperationException("読込失敗"); };
            Assert.True(ClosesAModalBox(() => wFailing.Show()));
            Assert.True(wFailing.Visible);
        }

        [Fact]
        public void FormHelpersMoveFocusDisableImeAndCenter()
        {
            var wView = new ProbeView();
            var wFirst = new TextBox();
            var wSecond = new TextBox { Top = 30 };
            wView.Controls.AddRange(new Control[] { wFirst, wSecond });
            wView.Show();
            wFirst.Focus();

            var wEnter = new KeyEventArgs(Keys.Enter);
            // Enter moves focus forward and marks the key handled and suppressed; Shift+Enter
            // moves back, and other keys are left unhandled.
            wView.EnterToNextControl(wEnter);
            Assert.Same(wSecond, wView.ActiveControl);
            Assert.True(wEnter.Handled && wEnter.SuppressKeyPress);
            wView.EnterToNextControl(new KeyEventArgs(Keys.Enter | Keys.Shift));
            Assert.Same(wFirst, wView.ActiveControl);
            var wOther = new KeyEventArgs(Keys.A);
            wView.EnterToNextControl(wOther);
            Assert.Same(wFirst, wView.ActiveControl);
            Assert.False(wOther.Handled);

            wView.IMENoneAsEnter(wSecond);
            Assert.Equal(ImeMode.Disable, wSecond.ImeMode);

            // The 400x300 parent at (100,100) has its centre at (300,250), so the 200x100 child
            // centred there has its top-left at (200,200).
            var wParent = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 400, 300) };
            wParent.Show();
            wView.Size = new Size(200, 100);
            wView.CenterOn(wParent);
            Assert.Equal(new Point(200, 200), wView.Location);
        }
    }
}
