/*
 * Produces an HTML color report as lists of lines, with each method returning one fragment.
 * MakeImage is the only method that depends on shared state: it reads ComGlobal.gBitmap. The tags
 * set the order in which the fragments fit: MakeHeader opens html and body, MakeImage adds a
 * standalone centered table, MakeTableTitle opens a font element and the color table with its
 * header row, MakeItem and MakeEndOfList add rows, and MakeFooter closes table, font, body and
 * html.
 */
using System.Collections.Generic;
using System.Drawing;

namespace WhitePixel.Common.Model
{
    public class RGBHtml
    {
        public RGBHtml( )
        {

        }

        public List<string> MakeHeader()
        {
            List<string> lstHtml = new List<string>();

            lstHtml.Add("<!DOCTYPE html>");
            lstHtml.Add("<html lang=\"ja\">");
            lstHtml.Add("<head>");
            lstHtml.Add("<meta charset=\"utf-8\">");
            lstHtml.Add("<title>RGB</title>");
            lstHtml.Add("</head>");
            lstHtml.Add("<body>");

            return lstHtml;
        }

        public List<string> MakeImage()
        {
            List<string> lstHtml = new List<string>();

            lstHtml.Add("<br>");
            lstHtml.Add("<table border=\"1\" bordercolor=\"#000000\" align=\"center\" width=\"200\" height=\"200\">");
            // ComGlobal.gBitmap must be set before this call. An image under 500 pixels in both
            // directions is shown at its natural size; otherwise the longer side is set to 500 and
            // the other is scaled and truncated. E.g. 800 by 400 gives width 500 and height 250,
            // 300 by 900 gives height 500 and width 166, and a square 600 by 600 takes the last
            // branch as 500 by 500.
            lstHtml.Add("<td align = \"center\">");
            
            //縦横情報を取得
            if ((ComGlobal.gBitmap.Width < 500) && (ComGlobal.gBitmap.Height < 500))
            {
                // ImageBoxに画像を表示
                lstHtml.Add(string.Format("<img src=\"{0}\">",
                            ComCst.CapImg));
            }
            else if (ComGlobal.gBitmap.Width > ComGlobal.gBitmap.Height)
            {
                //通常の形状の画像は長辺を500基準
                double wRate = ((double)ComGlobal.gBitmap.Height / ComGlobal.gBitmap.Width) * 500;

                // ImageBoxに画像を表示
                lstHtml.Add(string.Format("<img src=\"{0}\" height=\"{1}\" width=\"{2}\">",
                            ComCst.CapImg,(int)wRate,500));
            }
            else
            {
                //通常の形状の画像は長辺を500基準
                double wRate = ((double)ComGlobal.gBitmap.Width / ComGlobal.gBitmap.Height) * 500;

                // ImageBoxに画像を表示
                lstHtml.Add(string.Format("<img src=\"{0}\" height=\"{1}\" width=\"{2}\">",
                            ComCst.CapImg,500,  (int)wRate));
            }
            lstHtml.Add("</td>");
            lstHtml.Add("</table>");
            lstHtml.Add("<br>");

            return lstHtml;
        }

        public List<string> MakeTableTitle()
        {
            List<string> lstHtml = new List<string>();

            lstHtml.Add("<font size=\"2\">");
            lstHtml.Add("<table border=\"1\" bordercolor=\"#00000F\" align=\"center\" rules=\"all\" cellpadding=\"1\">");
            lstHtml.Add("<tr BgColor=\"#99d9ea\">");
            lstHtml.Add("  <th width=\"80\" >No.   </th>");
            lstHtml.Add("  <th width=\"50\" >Color </th>");
            lstHtml.Add("  <th width=\"50\" >R     </th>");
            lstHtml.Add("  <th width=\"50\" >G     </th>");
            lstHtml.Add("  <th width=\"50\" >B     </th>");
            lstHtml.Add("  <th width=\"100\">Pixels</th>");
            lstHtml.Add("  <th width=\"60\" >%     </th>");
            lstHtml.Add("</tr>");
            return lstHtml;
        }

        public List<string> MakeEndOfList(string pMsg)
        {
            List<string> lstHtml = new List<string>();

            lstHtml.Add("<tr>");
            // colspan 7 matches the seven header cells from MakeTableTitle, so the message spans
            // the whole table.
            lstHtml.Add(string.Format("<td colspan=\"7\" align=\"center\">{0}</td>",pMsg));
            lstHtml.Add("</tr>");

            return lstHtml;
        }

        public List<string> MakeFooter()
        {
            List<string> lstHtml = new List<string>();

            lstHtml.Add("</table>");
            lstHtml.Add("</font>");
            lstHtml.Add("</body>");
            lstHtml.Add("</html>");

            return lstHtml;
        }

        public List<string> MakeItem(long pNo, string pR, string pG, string pB, long pPixels, double pParcent)
        {
            List<string> lstHtml = new List<string>();

            // The components arrive as text and int.Parse throws on non-numeric input; X2 below
            // gives exactly two hex digits only for values from 0 to 255.
            int wR = int.Parse(pR);
            int wG = int.Parse(pG);
            int wB = int.Parse(pB);

            lstHtml.Add("<tr>");
            lstHtml.Add(string.Format("  <td align=\"right\"    >{0}</td>"               , pNo));
            // The swatch cell's background is the color in #RRGGBB form, e.g. 255, 128, 0 gives
            // #FF8000.
            lstHtml.Add(string.Format("  <td BgColor=\"#{0:X2}{1:X2}{2:X2}\"></td>", wR, wG, wB));
            lstHtml.Add(string.Format("  <td align=\"center\"   >{0:000}</td>"          , wR));
            lstHtml.Add(string.Format("  <td align=\"center\"   >{0:000}</td>"          , wG));
            lstHtml.Add(string.Format("  <td align=\"center\"   >{0:000}</td>"          , wB));
            // Pixel counts get group separators, e.g. 1234567 as 1,234,567, and the percentage is
            // padded to two integer and two decimal digits, e.g. 5.257 as 05.26; both use the
            // current culture's separators.
            lstHtml.Add(string.Format("  <td align=\"right\"    >{0:#,0}</td>"           , pPixels));
            lstHtml.Add(string.Format("  <td align=\"center\"   >{0:00.00}</td>"      , pParcent));
            lstHtml.Add("</tr>");

            return lstHtml;
        }

    }
}
