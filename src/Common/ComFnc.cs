/*
 * Static helpers shared by the forms: pausing a window's redraw, running work on a control's UI
 * thread from another thread, showing exceptions, converting digits and Latin letters between
 * half-width and full-width, splitting text and paths, capturing part of the screen, guessing a
 * byte array's text encoding and parsing numbers with a fallback. ThreadStart and ThreadStartJoin
 * start a thread that calls CrossThread, which marshals the action onto the target's UI thread and
 * hands a failure to ExcepMsg for display. BegUpdate must be paired with a later EndUpdate on the
 * same control. The redraw constant is the only field, so calls share no other state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using WhitePixel.WhitePixelMain.View;

namespace WhitePixel.Common
{
    public class ComFnc
    {
        /// <summary>
        /// Window message number for turning redraw off and on; BegUpdate sends it with wParam 0
        /// and EndUpdate with 1.
        /// </summary>
        public const int WM_SETREDRAW = 11;
        /// <summary>
        /// Win32 SendMessage from user32 delivers the message synchronously and returns after the
        /// window procedure has handled it, so redraw is already off or on when BegUpdate or
        /// EndUpdate returns.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>↓←必須在此前面讓控件不可見
        /// コントロールに対して描画の開始を指示する。OnLoad内での使用を想定する
        /// </summary>
        /// <param name="control">対象のコントロール。ほぼ、ビュー自身（this）を指定すると思われる</param>
        public static void BegUpdate(Control control)
        {
            // With wParam 0 the window stops repainting until EndUpdate runs, so controls created
            // or moved in between are not drawn one by one. Reading control.Handle creates the
            // window handle if it does not exist yet.
            ComFnc.SendMessage(control.Handle, WM_SETREDRAW, 0, 0);
        }
        /// <summary>↑→必須在此后，让控件可见
        /// コントロールに対して描画の終了を指示する。OnLoad内での使用を想定する
        /// </summary>
        /// <param name="control">対象のコントロール。ほぼ、ビュー自身（this）を指定すると思われる</param>
        public static void EndUpdate(Control control)
        {
            // This only re-enables redraw; nothing was painted while it was off, so the Refresh
            // that follows forces the control and its children to repaint at once.
            ComFnc.SendMessage(control.Handle, WM_SETREDRAW, 1, 0);
            control.Refresh();
        }
        
        /// <summary>
        /// 共通例外処理表示
        /// </summary>
        /// <param name="pEx"></param>
        public static void ExcepMsg(System.Exception pEx)
        {
            // The text is built as a rule line, the exception message, another rule, the numbered
            // stack frames that carry a source location, and a closing rule.
            string wMsg = " ───────────────────────────────────";
            string wClass = null;

            //エラーパス取得
            string[] wgetPath = pEx.StackTrace.Split('\n');
            // Counts the frames that matched, giving each its two-digit label such as [01].
            int wCnt = 0;

            for (int wLoop = 0; wLoop < wgetPath.Length; wLoop++)
            {
                // Blank entries, such as the one left after a final newline, are skipped. A frame
                // is used only when it contains the file-and-line marker ".cs:行" as it appears in
                // a Japanese-localized stack trace, so frames without file and line information
                // never appear.
                if (wgetPath[wLoop].Trim().Length == 0)
                {
                    continue;
                }

                //エラーパスが取得できているか判定
                if (wgetPath[wLoop].Trim().Contains(".cs:行"))
                {
                    //wgetPathをSplitして必要な伏字取得する
                    string[] wPathAry = wgetPath[wLoop].Split('\\');

                    //class名称取得
                    if (wLoop == 0)
                    {
                        // When the very first trace line, the frame where the exception was
                        // thrown, has a location, an extra "class ..." header line is written
                        // before its numbered entry. Splitting on the backslash keeps only the
                        // text after the last one, e.g. "Foo.cs:行 10".
                        wClass = wClass + "class " + wPathAry[wPathAry.Length - 1] + "\n";
                    }
                    // The prefix increment numbers matched frames 01, 02 and so on in trace order;
                    // from the hundredth frame the label has three digits, because "00" only sets
                    // a minimum width.
                    wClass = wClass + string.Format("[{0:00}]{1}\n", ++wCnt,
                                                                 wPathAry[wPathAry.Length - 1]);
                }
            }

            //例外で取得されたメッセージ表示
            wMsg = wMsg + "\n【 メッセージ 】\n" + pEx.Message;
  
            //エラー表示共通メッセージ
            wMsg = wMsg + "\n ───────────────────────────────────";
            // wClass stays null when no frame matched; concatenating null adds nothing, so the
            // section is then empty but the text still builds.
            wMsg = wMsg + "\n【 スタックトレース 】\n" + wClass;
            wMsg = wMsg + " ───────────────────────────────────\n";

            //エラー内容を表示する
            System.Windows.Forms.MessageBox.Show(wMsg);

            // Clipboard.SetText needs an STA thread, and CrossThread calls this from a worker
            // thread, so the copy runs on an STA thread of its own.
            System.Threading.Thread wClip = new System.Threading.Thread(() => System.Windows.Forms.Clipboard.SetText(wMsg));
            // The apartment state can only be set before Start, so it is set here first.
            wClip.SetApartmentState(System.Threading.ApartmentState.STA);
            wClip.Start();
            // Join blocks until the copy has run, so the calling thread resumes only after the
            // message box has been closed and the clipboard has been written.
            wClip.Join();
        }

        /// <summary>
        /// マルチスレッド起動
        /// </summary>
        /// <param name="pTarget"></param>
        /// <param name="pFunc"></param>
        public static void ThreadStart(Control pTarget, Action pFunc)
        {
            // The lambda captures pTarget and pFunc; the new thread runs only CrossThread, so
            // while pTarget has a handle, pFunc itself runs on pTarget's UI thread through Invoke.
            System.Threading.ThreadStart wTh = new System.Threading.ThreadStart(() =>
                                  {
                                      CrossThread(pTarget, pFunc);
                                  });
            System.Threading.Thread wTrd = new System.Threading.Thread(wTh);
            // Start returns at once and the thread object is not kept, so the caller cannot wait
            // for the work or see its result. A new Thread is a foreground thread and keeps the
            // process alive until it ends.
            wTrd.Start();
        }

        /// <summary>
        /// マルチスレッド起動
        /// </summary>
        /// <param name="pTarget"></param>
        /// <param name="pFunc"></param>
        public static void ThreadStartJoin(Control pTarget, Action pFunc)
        {
            // Same as ThreadStart but blocks the caller until the worker finishes. If the caller
            // is the UI thread of pTarget, Invoke would wait for that thread while it waits in
            // Join, so the work runs there directly instead.
            if (pTarget.InvokeRequired == false)
            {
                // pFunc runs synchronously on the current thread, and any exception it throws
                // reaches this caller, whereas on the worker path CrossThread catches it and shows
                // it.
                pFunc();
                return;
            }
            // Reached only from a thread other than pTarget's UI thread, so while the handle
            // exists the worker's CrossThread call takes the Invoke branch and the UI thread is
            // free to run pFunc while this caller waits.
            System.Threading.ThreadStart wTh = new System.Threading.ThreadStart(() =>
                                  {
                                      CrossThread( pTarget, pFunc);
                                  });
            System.Threading.Thread wTrd = new System.Threading.Thread(wTh);
            wTrd.Start();
            // Join returns once CrossThread has finished: pFunc has run on the UI thread, was
            // skipped because the target closed, or failed and was shown by ExcepMsg.
            wTrd.Join();
        }

        /// <summary>
        /// クロススレッド起動
        /// </summary>
        /// <param name="pTarget"></param>
        /// <param name="pFunc"></param>
        public static void CrossThread(Control pTarget,Action pFunc)
        {
            // InvokeRequired is true when the calling thread is not the one that created pTarget's
            // handle. It is false on the UI thread and also when no handle exists yet, and then
            // pFunc runs directly on the calling thread with no catch around it.
            if (pTarget.InvokeRequired)
            {
                try
                {
                    // For a disposed target or a null action, nothing is run and nothing is
                    // reported.
                    if (pTarget.IsDisposed == false && pFunc != null)
                    {
                        try
                        {
                            // An exception from Invoke or from pFunc itself goes on to the outer
                            // catch and is shown; only a target closed meanwhile is skipped.
                            pTarget.Invoke(pFunc);
                        }
                        catch
                        {
                            // If the target has been disposed or has lost its handle during the
                            // call, the exception is swallowed. Otherwise, including when pFunc
                            // itself threw on the UI thread, it is rethrown to the catch below.
                            if (pTarget.IsDisposed == false && pTarget.IsHandleCreated)
                            {
                                throw;
                            }
                        }
                    }
                }
                catch (Exception wEx)
                {
                    // The error is shown from this worker thread and the method then returns
                    // normally, so a thread waiting in ThreadStartJoin's Join still resumes.
                    ExcepMsg(wEx);
                }
            }
            else
            {
                //フォームの操作
                pFunc();
            }
        }

        /// <summary>
        /// 半角数字を全角に変換する
        /// </summary>
        /// <param name="pDigit">半角数字</param>
        /// <returns></returns>
        public static string DigitHalfToFull(object pDigit)
        {
            // The result is built one character at a time, and each character other than ASCII 0-9
            // is copied unchanged, e.g. "12:30" becomes "１２:３０".
            string wRet = string.Empty;
            // pDigit can be any object, and its ToString text is what gets converted, so the int
            // 305 gives "３０５"; a null pDigit throws NullReferenceException.
            string wDigit = pDigit.ToString();
            for (int wLoop = 0; wLoop < wDigit.Length; wLoop++)
            {
                var wType = wDigit[wLoop];  
                switch (wType)
                {
                    case '0':
                        wRet += "０";
                        break;
                    case '1':
                        wRet += "１";
                        break;
                    case '2':
                        wRet += "２";
                        break;
                    case '3':
                        wRet += "３";
                        break;
                    case '4':
                        wRet += "４";
                        break;
                    case '5':
                        wRet += "５";
                        break;
                    case '6':
                        wRet += "６";
                        break;
                    case '7':
                        wRet += "７";
                        break;
                    case '8':
                        wRet += "８";
                        break;
                    case '9':
                        wRet += "９";
                        break;
                    // Full-width digits, letters and spaces fall through here untouched, so text
                    // that is already converted comes back as it was.
                    default:
                        wRet += wType;
                        break;
                }
            }
            // An empty ToString result returns the empty string.
            return wRet;
        }

        /// <summary>
        /// 全角数字を半角に変換する
        /// </summary>
        /// <param name="pDigit">全角数字</param>
        /// <returns></returns>
        public static string DigitFullToHalf(string pDigit)
        {
            string wRet = string.Empty;
            // Unlike the other converters, this one trims the input first, so surrounding
            // whitespace is dropped (String.Trim also strips the full-width space U+3000): " １２ "
            // becomes "12". A null argument throws.
            string wDigit = pDigit.Trim();
            for (int wLoop = 0; wLoop < wDigit.Length; wLoop++)
            {
                var wType = wDigit[wLoop];
                switch (wType)
                {
                    case '０':
                        wRet += "0";
                        break;
                    case '１':
                        wRet += "1";
                        break;
                    case '２':
                        wRet += "2";
                        break;
                    case '３':
                        wRet += "3";
                        break;
                    case '４':
                        wRet += "4";
                        break;
                    case '５':
                        wRet += "5";
                        break;
                    case '６':
                        wRet += "6";
                        break;
                    case '７':
                        wRet += "7";
                        break;
                    case '８':
                        wRet += "8";
                        break;
                    case '９':
                        wRet += "9";
                        break;
                    // Half-width digits, punctuation and every other character stay as they are,
                    // so "１,２００円" gives "1,200円".
                    default:
                        wRet += wType;
                        break;
                }
            }
            return wRet;
        }

        /// <summary>
        /// 大文字小文字半角英字を全角に変換する
        /// </summary>
        /// <param name="pAlphabet">半角英字</param>
        /// <returns></returns>
        public static string AlphabetHalfToFull(object pAlphabet)
        {
            string wRet = string.Empty;
            // Only the 52 ASCII letters a-z and A-Z are mapped, each to its full-width form with
            // its case kept (a to ａ, Z to Ｚ). Digits, spaces and symbols are copied unchanged, so
            // DigitHalfToFull is needed as well to widen both letters and digits.
            string wAlphabet = pAlphabet.ToString();
            for (int wLoop = 0; wLoop < wAlphabet.Length; wLoop++)
            {
                var wType = wAlphabet[wLoop];
                switch (wType)
                {
                    case 'a':
                        wRet += "ａ";
                        break;
                    case 'A':
                        wRet += "Ａ";
                        break;
                    case 'b':
                        wRet += "ｂ";
                        break;
                    case 'B':
                        wRet += "Ｂ";
                        break;
                    case 'c':
                        wRet += "ｃ";
                        break;
                    case 'C':
                        wRet += "Ｃ";
                        break;
                    case 'd':
                        wRet += "ｄ";
                        break;
                    case 'D':
                        wRet += "Ｄ";
                        break;
                    case 'e':
                        wRet += "ｅ";
                        break;
                    case 'E':
                        wRet += "Ｅ";
                        break;
                    case 'f':
                        wRet += "ｆ";
                        break;
                    case 'F':
                        wRet += "Ｆ";
                        break;
                    case 'g':
                        wRet += "ｇ";
                        break;
                    case 'G':
                        wRet += "Ｇ";
                        break;
                    case 'h':
                        wRet += "ｈ";
                        break;
                    case 'H':
                        wRet += "Ｈ";
                        break;
                    case 'i':
                        wRet += "ｉ";
                        break;
                    case 'I':
                        wRet += "Ｉ";
                        break;
                    case 'j':
                        wRet += "ｊ";
                        break;
                    case 'J':
                        wRet += "Ｊ";
                        break;
                    case 'k':
                        wRet += "ｋ";
                        break;
                    case 'K':
                        wRet += "Ｋ";
                        break;
                    case 'l':
                        wRet += "ｌ";
                        break;
                    case 'L':
                        wRet += "Ｌ";
                        break;
                    case 'm':
                        wRet += "ｍ";
                        break;
                    case 'M':
                        wRet += "Ｍ";
                        break;
                    case 'n':
                        wRet += "ｎ";
                        break;
                    case 'N':
                        wRet += "Ｎ";
                        break;
                    case 'o':
                        wRet += "ｏ";
                        break;
                    case 'O':
                        wRet += "Ｏ";
                        break;
                    case 'p':
                        wRet += "ｐ";
                        break;
                    case 'P':
                        wRet += "Ｐ";
                        break;
                    case 'q':
                        wRet += "ｑ";
                        break;
                    case 'Q':
                        wRet += "Ｑ";
                        break;
                    case 'r':
                        wRet += "ｒ";
                        break;
                    case 'R':
                        wRet += "Ｒ";
                        break;
                    case 's':
                        wRet += "ｓ";
                        break;
                    case 'S':
                        wRet += "Ｓ";
                        break;
                    case 't':
                        wRet += "ｔ";
                        break;
                    case 'T':
                        wRet += "Ｔ";
                        break;
                    case 'u':
                        wRet += "ｕ";
                        break;
                    case 'U':
                        wRet += "Ｕ";
                        break;
                    case 'v':
                        wRet += "ｖ";
                        break;
                    case 'V':
                        wRet += "Ｖ";
                        break;
                    case 'w':
                        wRet += "ｗ";
                        break;
                    case 'W':
                        wRet += "Ｗ";
                        break;
                    case 'x':
                        wRet += "ｘ";
                        break;
                    case 'X':
                        wRet += "Ｘ";
                        break;
                    case 'y':
                        wRet += "ｙ";
                        break;
                    case 'Y':
                        wRet += "Ｙ";
                        break;
                    case 'z':
                        wRet += "ｚ";
                        break;
                    case 'Z':
                        wRet += "Ｚ";
                        break;
                    // Any other character, including letters that are already full-width, is
                    // appended unchanged.
                    default:
                        wRet += wType;
                        break;
                }
            }
            return wRet;
        }

        /// <summary>
        /// 大文字小文字全角英字を半角に変換する
        /// </summary>
        /// <param name="pAlphabet">全角英字</param>
        /// <returns></returns>
        public static string AlphabetFullToHalf(string pAlphabet)
        {
            string wRet = string.Empty;
            // This loops over pAlphabet directly with no Trim, so surrounding spaces are kept,
            // unlike in DigitFullToHalf, and a null argument throws. Example: "ＡＢｃ１" gives "ABc１",
            // because full-width digits are left for DigitFullToHalf.
            for (int wLoop = 0; wLoop < pAlphabet.Length; wLoop++)
            {
                var wType = pAlphabet[wLoop];
                switch (wType)
                {
                    case 'ａ':
                        wRet += "a";
                        break;
                    case 'Ａ':
                        wRet += "A";
                        break;
                    case 'ｂ':
                        wRet += "b";
                        break;
                    case 'Ｂ':
                        wRet += "B";
                        break;
                    case 'ｃ':
                        wRet += "c";
                        break;
                    case 'Ｃ':
                        wRet += "C";
                        break;
                    case 'ｄ':
                        wRet += "d";
                        break;
                    case 'Ｄ':
                        wRet += "D";
                        break;
                    case 'ｅ':
                        wRet += "e";
                        break;
                    case 'Ｅ':
                        wRet += "E";
                        break;
                    case 'ｆ':
                        wRet += "f";
                        break;
                    case 'Ｆ':
                        wRet += "F";
                        break;
                    case 'ｇ':
                        wRet += "g";
                        break;
                    case 'Ｇ':
                        wRet += "G";
                        break;
                    case 'ｈ':
                        wRet += "h";
                        break;
                    case 'Ｈ':
                        wRet += "H";
                        break;
                    case 'ｉ':
                        wRet += "i";
                        break;
                    case 'Ｉ':
                        wRet += "I";
                        break;
                    case 'ｊ':
                        wRet += "j";
                        break;
                    case 'Ｊ':
                        wRet += "J";
                        break;
                    case 'ｋ':
                        wRet += "k";
                        break;
                    case 'Ｋ':
                        wRet += "K";
                        break;
                    case 'ｌ':
                        wRet += "l";
                        break;
                    case 'Ｌ':
                        wRet += "L";
                        break;
                    case 'ｍ':
                        wRet += "m";
                        break;
                    case 'Ｍ':
                        wRet += "M";
                        break;
                    case 'ｎ':
                        wRet += "n";
                        break;
                    case 'Ｎ':
                        wRet += "N";
                        break;
                    case 'ｏ':
                        wRet += "o";
                        break;
                    case 'Ｏ':
                        wRet += "O";
                        break;
                    case 'ｐ':
                        wRet += "p";
                        break;
                    case 'Ｐ':
                        wRet += "P";
                        break;
                    case 'ｑ':
                        wRet += "q";
                        break;
                    case 'Ｑ':
                        wRet += "Q";
                        break;
                    case 'ｒ':
                        wRet += "r";
                        break;
                    case 'Ｒ':
                        wRet += "R";
                        break;
                    case 'ｓ':
                        wRet += "s";
                        break;
                    case 'Ｓ':
                        wRet += "S";
                        break;
                    case 'ｔ':
                        wRet += "t";
                        break;
                    case 'Ｔ':
                        wRet += "T";
                        break;
                    case 'ｕ':
                        wRet += "u";
                        break;
                    case 'Ｕ':
                        wRet += "U";
                        break;
                    case 'ｖ':
                        wRet += "v";
                        break;
                    case 'Ｖ':
                        wRet += "V";
                        break;
                    case 'ｗ':
                        wRet += "w";
                        break;
                    case 'Ｗ':
                        wRet += "W";
                        break;
                    case 'ｘ':
                        wRet += "x";
                        break;
                    case 'Ｘ':
                        wRet += "X";
                        break;
                    case 'ｙ':
                        wRet += "y";
                        break;
                    case 'Ｙ':
                        wRet += "Y";
                        break;
                    case 'ｚ':
                        wRet += "z";
                        break;
                    case 'Ｚ':
                        wRet += "Z";
                        break;
                    // Half-width letters and every other character pass through unchanged.
                    default:
                        wRet += wType;
                        break;
                }
            }
            return wRet;
        }

        /// <summary>
        /// 文字列を行ごとに分割する
        /// </summary>
        /// <param name="pText">文字列</param>
        /// <returns></returns>
        public static string[] SplitText(string pText)
        {
            // CRLF pairs are replaced before lone CRs; doing CR first would turn each CRLF into
            // two LFs and add an empty line. Example: "a\r\nb\rc" becomes "a\nb\nc" and splits
            // into three lines. A trailing newline yields a final empty element, and an empty
            // string yields one empty element.
            string wText = pText.Replace("\r\n", "\n").Replace("\r", "\n");

            //文字列を配列にする
            return wText.Split('\n');
        }

        /// <summary>
        /// ディレクトリの末尾の '\' を取り除く
        /// </summary>
        /// <param name="pDirPath"></param>
        /// <returns></returns>
        public static string CutLastSlash(string pDirPath)
        {
            // Also removes doubled and inner empty segments, e.g. "C:\\a\\\\b\\" becomes "C:\a\b".
            // A leading "\\" (UNC path) leaves two empty segments; the second is kept so that both
            // leading backslashes stay.
            string[] wSplitDir = pDirPath.Trim().Split('\\');
            // The first segment, such as a drive "C:" or the empty string before a leading
            // backslash, is always kept, even when it is empty.
            string wCutDir = wSplitDir[0];
            for( int wLoop = 1 ; wLoop < wSplitDir.Length ; wLoop ++ )
            {
                // Example: " C:\tmp\ " is trimmed, split into "C:", "tmp" and "" and rebuilt as
                // "C:\tmp"; "\tmp" keeps its single leading backslash because the empty first
                // segment is joined with "tmp"; an empty input returns the empty string.
                if (wSplitDir[wLoop] != string.Empty || (wLoop == 1 && pDirPath.Trim().StartsWith("\\\\")))
                {
                    wCutDir = wCutDir + "\\" + wSplitDir[wLoop];
                }
            }
            return wCutDir;
        }

        /// <summary>
        /// 指定された範囲のキャンバスのイメージを取得する
        /// </summary>
        /// <param name="pLT_X"></param>
        /// <param name="pLT_Y"></param>
        /// <param name="pRB_X"></param>
        /// <param name="pRB_Y"></param>
        /// <returns></returns>
        public static Bitmap GetAreaBitmap(Form pForm,int pLT_X, int pLT_Y, int pRB_X, int pRB_Y)
        {
            //Bitmapの横のサイズ
            int wWidth = pRB_X - pLT_X;
            //Bitmapの縦のサイズ
            int wHeight = pRB_Y - pLT_Y;

            //Bitmapの作成
            Bitmap wBitmap = new Bitmap(wWidth, wHeight,
                                        PixelFormat.Format32bppArgb);
            //Graphicsの作成
            Graphics wdc = Graphics.FromImage(wBitmap);

            //画面上でコピーを開始する座標
            Point wCapture = pForm.PointToScreen(new Point(pLT_X, pLT_Y - 2));
            // The screen source is pForm's client point (pLT_X, pLT_Y - 2) converted to screen
            // coordinates, and the destination is the bitmap's top-left corner. E.g. corners (10,
            // 20) and (110, 70) give a 100 by 50 bitmap copied from client point (10, 18) onward,
            // since right and bottom are exclusive.
            Point wCapStart = new Point(0, 0);
            //Bitmapに画面をコピーする
            wdc.CopyFromScreen(wCapture, wCapStart,
                               new Size(wWidth, wHeight),
                               CopyPixelOperation.SourceCopy);
            // Disposing the Graphics releases only its drawing resources; the bitmap stays valid
            // and keeps the pixels copied from the screen.
            wdc.Dispose();

            // The caller owns the returned bitmap and must dispose it. Width or height of zero or
            // less makes the Bitmap constructor throw.
            return wBitmap;
        }
        
        /// <summary>
        /// 改行コードを取得する
        /// </summary>
        /// <param name="pSrcText"></param>
        /// <returns></returns>
        public static string GetCrLf(string pSrcText)
        {
            // This default stays when no single line-break style strictly outnumbers the others,
            // including text with no breaks at all.
            string wCrLf = "\r\n";

            //改行数を取得
            int wCNT_CRLF = pSrcText.Split(new string[] { "\r\n" },StringSplitOptions.None).Length;
            // Each Split count is one more than the number of separators found. Every CRLF also
            // counts once as a CR and once as an LF, so text with only CRLF breaks gives three
            // equal counts.
            int wCNT_CR   = pSrcText.Split('\r').Length;
            int wCNT_LR   = pSrcText.Split('\n').Length;

            // Examples: "a\r\nb" gives counts 2, 2, 2 and returns CRLF; "a\nb\nc" gives 1, 1, 3
            // and returns LF; "a\rb" gives 1, 2, 1 and returns CR; "a\rb\nc" gives 1, 2, 2,
            // matches no branch and keeps CRLF.
            if (wCNT_CRLF == wCNT_CR && wCNT_CRLF == wCNT_LR)
            {
                wCrLf = "\r\n";
            }
            else if (wCNT_CRLF > wCNT_CR && wCNT_CRLF > wCNT_LR)
            {
                wCrLf = "\r\n";
            }
            else if (wCNT_CR > wCNT_CRLF && wCNT_CR > wCNT_LR)
            {
                wCrLf = "\r";
            }
            else if (wCNT_LR > wCNT_CRLF && wCNT_LR > wCNT_CR)
            {
                wCrLf = "\n";
            }

            // Mixed text follows the larger count: "a\r\nb\nc" gives 2, 2, 3, so LF is returned.
            return wCrLf;
        }

        /// <summary>
        /// 文字コード自動判別
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Encoding GetCharCode(byte[] bytes)
        {

            // Byte values used to recognise ISO-2022-JP escape sequences: ESC, then '$', '(' or
            // '&', then a final byte such as '@', 'B', 'D', 'J' or 'I'.
            const byte bEscape = 0x1B;
            const byte bAt = 0x40;
            const byte bDollar = 0x24;
            const byte bAnd = 0x26;
            const byte bOpen = 0x28;    //'('
            const byte bB = 0x42;
            const byte bD = 0x44;
            const byte bJ = 0x4A;
            const byte bI = 0x49;

            int len = bytes.Length;
            byte b1, b2, b3, b4;

            // The checks run in a fixed order, and the first one that decides returns: binary or
            // UTF-16, pure ASCII, ISO-2022-JP escape sequences, then a score comparison between
            // Shift_JIS, EUC-JP and UTF-8.
            Encoding encode = null;

            //Encode Detect Binary
            bool isBinary = false;
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                // Any byte from 0x00 to 0x06, 0x7F or 0xFF marks the data as binary; the loop
                // keeps going so that a later UTF-16 pattern can still be found.
                if ((b1 <= 0x06) || b1 == 0x7F || b1 == 0xFF)
                {
                    //'binary'
                    isBinary = true;
                    // A zero byte followed by a byte up to 0x7F returns UTF-16 little-endian
                    // (Encoding.Unicode); e.g. "AB" stored as 41 00 42 00 returns at the first 00.
                    // A zero as the very last byte only marks the data as binary.
                    if (b1 == 0x00 && i < len - 1 && bytes[i + 1] <= 0x7F)
                    {
                        //smells like raw unicode
                        return System.Text.Encoding.Unicode;
                    }
                }
            }
            // Binary data in which that pattern was not found falls back to UTF-8.
            if (isBinary)
            {
                return System.Text.Encoding.UTF8;
            }


            // Encode Detect
            ///////// serch for escape sequence /////////
            bool isAscii = true;
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                // The data counts as pure ASCII when no byte is ESC or 0x80 and above; an empty
                // array passes every loop untouched and is reported as ASCII.
                if (b1 == bEscape || 0x80 <= b1)
                {
                    isAscii = false;
                    break;
                }
            }
            if (isAscii)
            {
                return System.Text.Encoding.ASCII;
            }


            ///////// seems to be a ISO-2022-JP or not /////////
            for (int i = 0; i < len - 2; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                b3 = bytes[i + 2];

                // The loop stops two bytes before the end so that b3 exists, which means an ESC in
                // the last two bytes is never examined. Each recognised sequence returns code page
                // 50220, the ISO-2022-JP encoding.
                if (b1 == bEscape)
                {
                   
                        if (b2 == bDollar && b3 == bAt)
                        {//JIS_0208 1978 JIS
                
                           return System.Text.Encoding.GetEncoding(50220);
                        }
                        else if (b2 == bDollar && b3 == bB)
                        {//JIS_0208 1983 JIS
                           return System.Text.Encoding.GetEncoding(50220);
                        }
                        else if (b2 == bOpen)
                        {
                            if (b3 == bB)
                            {//JIS_ASC ASCII codeset
                                return System.Text.Encoding.GetEncoding(50220);
                            }
                            else if (b3 == bJ)
                            {//JIS_roma  JIS X 0201 `1976 Roman codeset

                                return System.Text.Encoding.GetEncoding(50220);
                            }
                        }
                        if (b2 == bOpen && b3 == bI)
                        {//JIS_KANA 1978 JIS

                           return System.Text.Encoding.GetEncoding(50220);
                        }

                        // The four-byte and six-byte sequences are checked only when enough bytes
                        // remain after position i.
                        if (i < len - 3)
                        {
                            b4 = bytes[i + 3];
                            // JIS_0212 JIS X 0212-1990
                            if (b2 == bDollar && b3 == bOpen && b4 == bD)
                            {
                                
                                    return System.Text.Encoding.GetEncoding(50220);
                            }
                            if (i < len - 5 && b2 == bAnd && b3 == bAt && b4 == bEscape && bytes[i + 4] == bDollar && bytes[i + 5] == bB)
                            {// JIS_0208 1990 JIS
                               
                                    return System.Text.Encoding.GetEncoding(50220);
                               
                            }
                        }
                    
                }
            }

            ///////// looks like 'not Encoding'  /////////

            int sjis = 0;
            // Each score adds up the bytes that form valid multi-byte characters for one encoding,
            // and the three scores are compared at the end.
            int euc = 0;
            int utf8 = 0;

            ///////// Shift_JIS /////////
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                // A Shift_JIS lead byte (0x81-0x9F or 0xE0-0xFC) followed by a trail byte in
                // 0x40-0x7E or 0x80-0xFC adds 2, and i++ skips the trail byte so that it is not
                // reused as a lead.
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    sjis += 2;
                    i++;
                }
            }
            ///////// EUC /////////
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                // EUC-JP two-byte characters use 0xA1-0xFE for both bytes, or 0x8E followed by
                // 0xA1-0xDF.
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    //SJIS C0,C1,FD-FF not exist (already checked above)
                    //0xa1 to 0xdf valid both SJIS and EUC
                    euc += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    // Otherwise, a 0x8F lead followed by two bytes in 0xA1-0xFE is a three-byte
                    // character and adds 3. A byte that matches nothing adds 0, and the scan moves
                    // on by one.
                    if (b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) &&
                        (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        //JIS-X-0212 defined for EUC-JP only
                        euc += 3;
                        i += 2;
                    }
                }
            }
            ///////// UTF-8 /////////
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                // UTF-8 two-byte sequences (lead 0xC0-0xDF) and three-byte sequences (lead
                // 0xE0-0xEF) with continuation bytes 0x80-0xBF add 2 or 3; four-byte sequences are
                // not scored.
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    //SJIS C0-C1 followed by trail byte not exist (already checked above)
                    utf8 += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    if ((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) &&
                        (0x80 <= b3 && b3 <= 0xBF))
                    {
                        //SJIS E0-EF followed by trail byte not exist (already checked above)
                        utf8 += 3;
                        i += 2;
                    }
                }
            }
            //最大値判定排他
            if ((euc > sjis) && (euc > utf8))
            {
                // EUC-JP, code page 51932, is chosen only when its score is strictly the highest.
                encode = System.Text.Encoding.GetEncoding(51932);
            }
            else if ((sjis > euc) && (sjis > utf8))
            {
                // Shift_JIS, code page 932, likewise needs a strictly highest score.
                encode = System.Text.Encoding.GetEncoding(932);
            }
            else if (utf8 > euc)
            {
                // Example: the UTF-8 bytes E3 81 82 score sjis 2 (E3 81 counts as a pair), euc 0
                // and utf8 3, so this branch returns UTF-8.
                encode = System.Text.Encoding.UTF8;
            }
            else
            {
                // Ties and all-zero scores end here, so UTF-8 is the result unless EUC-JP or
                // Shift_JIS is strictly ahead.
                encode = System.Text.Encoding.UTF8;
            }
            return encode;
        }

        /// <summary>
        /// 時刻文字列からDateTimeを生成する
        /// </summary>
        /// <param name="pMacroID">20110902112415 812</param>
        /// <returns></returns>
        public static DateTime MacroIDToDateTime(string pMacroID)
        {
            //"yyyyMMddHHmmsssss"
            string strYear  = pMacroID.Substring(0, 4);  //年
            // The text is read at fixed positions: characters 0-3 are the year, 4-5 the month, 6-7
            // the day, 8-9 the hour, 10-11 the minute, 12-13 the second and 14-16 the
            // milliseconds. pMacroID needs at least 17 characters or Substring throws
            // ArgumentOutOfRangeException, and anything after position 16 is ignored.
            string strMonth = pMacroID.Substring(4, 2);  //月
            string strDay   = pMacroID.Substring(6, 2);  //日
            string strHour  = pMacroID.Substring(8, 2);  //時
            string strMin   = pMacroID.Substring(10, 2); //分
            string strSec   = pMacroID.Substring(12, 2); //秒
            string strMSec  = pMacroID.Substring(14, 3); //ミリ秒

            // The pieces are rejoined as "yyyy/MM/dd HH:mm:ss.fff" and given to DateTime.Parse
            // with the current culture; an impossible value such as month 13 makes it throw
            // FormatException.
            return DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}.{6}", 
                                                strYear,strMonth,strDay,
                                                strHour,strMin,strSec,
                                                strMSec));
            
        }

        /// <summary>
        /// 数字文字列のパース(整数)
        /// </summary>
        /// <param name="pNumber"></param>
        /// <param name="pErrNum"></param>
        /// <returns></returns>
        public static int IntParse(string pNumber, int pErrNum)
        {
            // TryParse overwrites the -1. pErrNum is returned for null, empty, non-numeric or
            // out-of-range text, e.g. IntParse("1.5", 0) and IntParse("3000000000", 0) both give
            // 0, while " 42 " gives 42 because surrounding whitespace is allowed.
            int ret = -1;

            if (int.TryParse(pNumber, out ret))
            {
                return ret;
            }
            return pErrNum;
        }

        /// <summary>
        /// 数字文字列のパース(整数)
        /// </summary>
        /// <param name="pNumber"></param>
        /// <param name="pErrNum"></param>
        /// <returns></returns>
        public static long LngParse(string pNumber, long pErrNum)
        {
            // This follows the same rule with long: text outside the long range or with a decimal
            // point returns pErrNum.
            long ret = -1;

            if (long.TryParse(pNumber, out ret))
            {
                return ret;
            }
            return pErrNum;
        }
        
        /// <summary>
        /// 文字列をFloatにパースする
        /// </summary>
        /// <param name="pNumber"></param>
        /// <param name="pErrNum"></param>
        /// <returns></returns>
        public static float FloParse(string pNumber, float pErrNum)
        {
            // The text is parsed with the current culture, so which decimal separator is accepted
            // depends on the machine's settings; text that cannot be parsed returns pErrNum.
            float ret = -1;

            if (float.TryParse(pNumber, out ret))
            {
                return ret;
            }
            return pErrNum;
        }

        /// <summary>
        /// 文字列をDoubleにパースする
        /// </summary>
        /// <param name="pNumber"></param>
        /// <param name="pErrNum"></param>
        /// <returns></returns>
        public static double DblParse(string pNumber, double pErrNum)
        {
            // This follows the same culture-dependent rules as FloParse, with the range and
            // precision of double.
            double ret = -1;

            if (double.TryParse(pNumber, out ret))
            {
                return ret;
            }
            return pErrNum;
        }

        /// <summary>
        /// Gives the frame thickness on one side: the outer width minus the client width covers a
        /// left and a right border, so it is halved with integer division, e.g. 816 - 800 gives 8.
        /// </summary>
        public static int GetBorderWidthX(WhitePixelMainView pView)
        {
            return (pView.Width - pView.ClientSize.Width) / 2;

        }
        public static int GetBorderWidthY(WhitePixelMainView pView)
        {
            // The title bar height is taken out of the height difference before halving, which
            // treats the top and bottom borders as equal; e.g. Height 639, client height 600 and
            // CaptionHeight 23 give (639 - 600 - 23) / 2 = 8.
            return (pView.Height - pView.ClientSize.Height - SystemInformation.CaptionHeight) / 2;
        }
    }
}
