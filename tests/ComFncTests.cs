/*
 * Checks the shared helpers in ComFnc: widening and narrowing of digits and letters, line
 * splitting and line-break detection, path trimming, encoding detection from bytes, parsing with a
 * fallback value, and the helpers that run work on a form's thread. Each test runs in its own
 * temporary folder through WorkFolder. The thread and message-box tests pump the message loop with
 * Application.DoEvents while they wait. That lets work posted to the form run, and lets the timer
 * in ClosesAModalBox close any modal box.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WhitePixel.Common;
using Xunit;

namespace WhitePixel.Tests
{
    public class ComFncTests : WorkFolder
    {
        [Fact]
        public void WidthConversionMapsDigitsAndLettersOnly()
        {
            // An int and a string both go through DigitHalfToFull, and the kanji passes through
            // unchanged, so only the digits are widened.
            Assert.Equal("２０２４年", ComFnc.DigitHalfToFull(2024) + ComFnc.DigitHalfToFull("年"));
            // The surrounding spaces are trimmed and the full-width letter is kept, so only the
            // digits are narrowed.
            Assert.Equal("2024ａ", ComFnc.DigitFullToHalf(" ２０２４ａ "));
            // The digit and the hyphen stay half-width; only the letters are widened.
            Assert.Equal("ａＺ1-", ComFnc.AlphabetHalfToFull("aZ1-"));
            // Unlike DigitFullToHalf, this keeps the surrounding spaces, and it leaves the
            // full-width digit alone.
            Assert.Equal(" aZ２ ", ComFnc.AlphabetFullToHalf(" ａＺ２ "));
        }

        [Fact]
        public void TextHelpersSplitDetectBreaksAndCutSlashes()
        {
            // CR LF, CR and LF each count as one break, and a trailing break yields a final empty
            // element.
            Assert.Equal(new[] { "a", "b", "c", "" }, ComFnc.SplitText("a\r\nb\rc\n"));
            Assert.Equal("\r\n", ComFnc.GetCrLf("a\r\nb\r\nc"));
            Assert.Equal("\r", ComFnc.GetCrLf("a\rb\rc"));
            Assert.Equal("\n", ComFnc.GetCrLf("a\nb\nc"));
            // Text with no break at all falls back to CR LF.
            Assert.Equal("\r\n", ComFnc.GetCrLf("abc"));
            // The padding, the doubled backslash and the trailing backslash are all removed.
            Assert.Equal(@"C:\a\b", ComFnc.CutLastSlash(@" C:\a\\b\ "));
        }

        [Fact]
        public void GetCharCodeNamesEachEncoding()
        {
            const string wText = "日本語のテキストです";
            // The UTF-16 bytes of "AB" contain zero bytes, yet they come back as Unicode, not
            // ASCII.
            Assert.Equal(Encoding.Unicode, ComFnc.GetCharCode(Encoding.Unicode.GetBytes("AB")));
            // An ASCII letter, 0x01 and a stray 0x80 together still yield UTF-8.
            Assert.Equal(Encoding.UTF8, ComFnc.GetCharCode(new byte[] { 0x41, 0x01, 0x80 }));
            Assert.Equal(Encoding.ASCII, ComFnc.GetCharCode(Encoding.ASCII.GetBytes("abc")));
            // The same Japanese sentence is encoded in three code pages, and each is told apart by
            // its code page; 932 is the page that GetEncoding returns for shift_jis.
            Assert.Equal(50220, ComFnc.GetCharCode(Encoding.GetEncoding(50220).GetBytes(wText)).CodePage);
            Assert.Equal(51932, ComFnc.GetCharCode(Encoding.GetEncoding(51932).GetBytes(wText)).CodePage);
            Assert.Equal(932, ComFnc.GetCharCode(Encoding.GetEncoding("shift_jis").GetBytes(wText)).CodePage);
            // Multibyte UTF-8 Japanese text is reported as UTF8 rather than as one of the code
            // pages above.
            Assert.Equal(Encoding.UTF8, ComFnc.GetCharCode(Encoding.UTF8.GetBytes(wText)));
        }

        [Fact]
        public void ParsersReturnTheDefaultOnBadInput()
        {
            Assert.Equal(12, ComFnc.IntParse("12", -1));
            // A string that is only partly numeric fails as a whole and returns the given default.
            Assert.Equal(-1, ComFnc.IntParse("1x", -1));
            // LngParse accepts a value beyond the int range.
            Assert.Equal(5000000000L, ComFnc.LngParse("5000000000", -1));
            // Null input gives the default instead of throwing.
            Assert.Equal(-1L, ComFnc.LngParse(null, -1));
            Assert.Equal(1.5f, ComFnc.FloParse("1.5", -1));
            Assert.Equal(-1f, ComFnc.FloParse("", -1));
            Assert.Equal(2.25, ComFnc.DblParse("2.25", -1));
            Assert.Equal(-1.0, ComFnc.DblParse("x", -1));
            // The 17 digits read as year, month, day, hour, minute, second and three millisecond
            // digits: 2011 09 02 11 24 15 812.
            Assert.Equal(new DateTime(2011, 9, 2, 11, 24, 15, 812), ComFnc.MacroIDToDateTime("20110902112415812"));
        }

        [Fact]
        public void ThreadHelpersRunTheWorkOnTheControlsThread()
        {
            var wForm = new Form();
            wForm.Show();
            int wUiThread = Thread.CurrentThread.ManagedThreadId;
            int wRanOn = 0;

            // The loop pumps messages until the work has set the thread id, so it passes whether
            // ThreadStart runs the work inline or posts it to the form.
            ComFnc.ThreadStart(wForm, () => wRanOn = Thread.CurrentThread.ManagedThreadId);
            while (wRanOn == 0)
            {
                Application.DoEvents();
            }
            Assert.Equal(wUiThread, wRanOn);

            bool wJoined = false;
            // ThreadStartJoin is called from a pool thread and waits for the work on the form's
            // thread, so the UI thread keeps pumping messages until the task completes.
            var wTask = Task.Run(() => ComFnc.ThreadStartJoin(wForm, () => { Thread.Sleep(100); wJoined = true; }));
            while (!wTask.IsCompleted)
            {
                Application.DoEvents();
            }
            // wJoined is true only if the task returned after the 100 ms work had finished.
            Assert.True(wJoined);

            // From the form's own thread the work runs at once instead of waiting on itself.
            bool wOwnJoined = false;
            // The form is created and shown on a second thread, so that thread owns it, and the
            // five-second join bounds the wait.
            var wOwner = new Thread(() =>
            {
                var wOwn = new Form();
                wOwn.Show();
                ComFnc.ThreadStartJoin(wOwn, () => wOwnJoined = true);
            }) { IsBackground = true };
            wOwner.Start();
            Assert.True(wOwner.Join(5000) && wOwnJoined);

            // A failure of the marshalled work is shown, not dropped.
            var wFailing = Task.Run(() => ComFnc.CrossThread(wForm, () => { throw new InvalidOperationException("失敗"); }));
            // The loop keeps pumping messages, so the marshalled work can run and its error box
            // can open and be closed by the timer.
            Assert.True(ClosesAModalBox(() =>
            {
                while (!wFailing.IsCompleted)
                {
                    Application.DoEvents();
                }
            }));

            bool wDirect = false;
            // Called on the form's own thread, CrossThread has run the work by the time it
            // returns, so the flag is set without pumping messages.
            ComFnc.CrossThread(wForm, () => wDirect = true);
            Assert.True(wDirect);
        }

        [Fact]
        public void ExcepMsgShowsAndCopiesTheMessage()
        {
            // ExcepMsg blocks on its message box until the timer closes it.
            Assert.True(ClosesAModalBox(() =>
            {
                try
                {
                    throw new InvalidOperationException("壊れました");
                }
                catch (InvalidOperationException wEx)
                {
                    ComFnc.ExcepMsg(wEx);
                }
            }));
            // The clipboard then holds the message under a bracketed heading, with LF separators.
            Assert.Contains("【 メッセージ 】\n壊れました\n", Clipboard.GetText());
        }
    }
}
