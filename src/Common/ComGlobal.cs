using System.Collections.Generic;
using System.Drawing;


namespace WhitePixel.Common
{
    /// <summary>
    /// Static state shared across views. The bitmap and the RGB counts start as null, so they must
    /// be set before any code reads them.
    /// </summary>
    public class ComGlobal
    {
        /// <summary>
        /// 画面の座標必要
        /// </summary>
        public static bool gRecordPos = false;
        /// <summary>
        /// グローバルビットマップ
        /// </summary>
        public static Bitmap gBitmap = null;
        /// <summary>
        /// RGB多データ
        /// </summary>
        public static Dictionary<string, long> gDicRGB =  null;
        /// <summary>
        /// アプリケーション座標
        /// </summary>
        public struct AppPos
        {
            public int Top;
            public int Left;
        }
        /// <summary>
        /// アプリケーションサイズ
        /// </summary>
        public struct AppSize
        {
            public int Width;
            public int Height;
        }
        /// <summary>
        /// アプリケーションクラインアントMINサイズ；240;128
        /// </summary>
        public struct AppMiniSize
        {
            public int Width;
            public int Height;
        }
        /// <summary>
        /// AppPos
        /// </summary>
        public static AppPos gAppPos;
        /// <summary>
        /// AppSize
        /// </summary>
        public static AppSize gAppSize;
        /// <summary>
        /// AppMiniSize
        /// </summary>
        public static AppMiniSize gAppMiniSize;

    }
}
