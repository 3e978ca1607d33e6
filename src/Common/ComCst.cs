namespace WhitePixel.Common
{
    /// <summary>
    /// Shared constants. All paths are relative, so the files are read and written in the current
    /// working directory.
    /// </summary>
    public class ComCst
    {
        /// <summary>
        /// Line-ending and path-separator literals, as char and string.
        /// </summary>
        public const char ChrLF_N = '\n';
        public const string StrLF_N = "\n";
        public const char ChrCR_R = '\r';
        public const string StrCR_R = "\r";

        public const string CrLf_RN = "\r\n";

        public const char ChrYY = '\\';
        public const string StrYY = "\\";

        /// <summary>
        /// アプリケーション名
        /// </summary>
        public const string AppName = "WhitePixel";
        
        /// <summary>
        /// バージョン
        /// </summary>
        public const string Version = "20171206";

        /// <summary>
        /// タイムフォーマット
        /// </summary>
        public const string TimeFormat = "yyyyMMddHHmmssfff";

        /// <summary>
        /// 内部で出力される画像ファイルのパス
        /// </summary>
        public const string CapImg = "CapImg.png";

        /// <summary>
        /// Key names used in the ini file; InitRead and InitWrite must use the same ones.
        /// </summary>
        public struct IniCmd
        {
            /// <summary>
            /// 座標
            /// </summary>
            public const string POS = "POS";

            /// <summary>
            /// サイズ
            /// </summary>
            public const string SIZE = "SIZE";
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public struct Msg
        {
            /// <summary>
            /// キャプション
            /// </summary>
            public struct Caption
            {
                /// <summary>
                /// Message box captions.
                /// </summary>
                public const string Err = "エラー";
                public const string Waring = "警告";
                public const string Info = "情報";
            }

            /// <summary>
            /// エラー系
            /// </summary>
            public struct Err
            {
                /// <summary>
                /// 読込失敗
                /// </summary>
                public const string Read = "読込に失敗しました!";

            } // end of Msg.Err

            /// <summary>
            /// インフォメーション
            /// </summary>
            public struct Info
            {
                /// <summary>
                /// 待機中
                /// </summary>
                public const string Wait = "Please Wait.";
            }

            /// <summary>
            /// ワーニング系
            /// </summary>
            public struct Waring
            {
                /// <summary>
                /// 多重起動
                /// </summary>
                public const string DualRun = "多重起動はできません!";

            } // end of Msg.Waring

        } // end of Msg

        /// <summary>
        /// 数値系
        /// </summary>
        public struct Num
        {
            /// <summary>
            /// Maximum number of colour rows written to the report; more colours produce the "Over
            /// Than" end message.
            /// </summary>
            public const long MaxList = 30000;

        } // end of Num

        /// <summary>
        /// パス
        /// </summary>
        public struct Path
        {
            /// <summary>README ファイル</summary>
            public const string ReadMe = @".\README.txt";

            /// <summary>Iniファイル</summary>
            public const string IniFile = "WhitePixel.ini";

            /// <summary>内部で出力される集計結果のHTMLファイルのパス</summary>
            public const string HtmFile = "RGB.html";

        } // end of Path

        /// <summary>
        /// 画面四角数値
        /// </summary>
        public struct SquareWidth
        {
            /// <summary>外枠からの間隔</summary>
            public const int Diff = 32;

            /// <summary>ラインの太さ</summary>
            public const int Line = 2;

            /// <summary>キャプチャ範囲指定</summary>
            public const int Inside = 34;

        } // end of SquareWidth

    }
}
