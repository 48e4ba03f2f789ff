/*
 * Draws a running header and footer on every page of a PDF as an iTextSharp page event, and writes
 * the total page count once the document closes. OnEndPage draws a footer rule, the page number
 * followed by the shared template, and the file name on each page. From the second page on it also
 * draws a header rule with the creation time and the time span of the rows that page covers, taken
 * from headStr. OnCloseDocument then writes the page total into the template, so each footer reads
 * page/total.
 */
using iTextSharp.text.pdf;
using System;
using iTextSharp.text;
using System.Data;
using System.Text;

namespace RC
{
    public class HeaderEvent : PdfPageEventHelper
    {

        /// <summary>
        /// Static and never assigned here, so a template has to be set before any page ends,
        /// because every footer places it.
        /// </summary>
        public static PdfTemplate tpl;
        public BaseFont bf;
        public Font font;
        private string fileNameStr;
        private DataTable RC12DT;
        public HeaderEvent(BaseFont F, string fileName, DataTable DT)
        {
            bf = F;
            font = new Font(bf, 7);
            fileNameStr = fileName;
            RC12DT = DT;
        }
        public override void OnEndPage(PdfWriter writer, Document document)
        {

            string subTitle1 = Language.LNG_FileName + ": " + fileNameStr;

            PdfContentByte over = writer.DirectContent;
            over.SaveState();
            //用一橫線，位置在頁首
            over.SetLineWidth((float)0.8);

            // Page 1 gets no header, and headStr counts its row slices from page 2.
            if (writer.PageNumber > 1)
            {
                over.MoveTo(60, document.PageSize.Height - 20);
                over.LineTo(540, document.PageSize.Height - 20);


                Phrase createdText = new Phrase(Language.LNG_FileCreate + ": " + DateTime.Now.ToString(Communal.datetype + " " + Communal.timetype), font);
                Phrase rangeText = new Phrase(headStr(writer.PageNumber), font);

                //直行(document.Right - 63左邊文字,"textLeft" 內容,右邊起始位置,下邊起始高度,旋轉角度)

                ColumnText.ShowTextAligned(over,
                    Element.ALIGN_RIGHT,
                    createdText, document.Right - 63 + document.LeftMargin,
                    document.PageSize.Height - 19, 0);

                ColumnText.ShowTextAligned(over,
                    Element.ALIGN_LEFT,
                    rangeText, document.Left + 50 + document.LeftMargin,
                    document.PageSize.Height - 19, 0);
            }
            // Strokes the header rule; on page 1 no path has been built, so nothing is drawn.
            over.Stroke();

            over.RestoreState();



            //用一橫線，位置在頁尾
            PdfContentByte under = writer.DirectContent;
            under.SaveState();
            under.SetLineWidth((float)0.8);

            under.MoveTo(60, 25);
            under.LineTo(540, 25);

            under.Stroke();
            under.RestoreState();

            Phrase blankText = new Phrase("", font);
            Phrase pageText = new Phrase(writer.PageNumber + "/", font);
            Phrase fileNameText = new Phrase(subTitle1, font);

            // The template sits at the page centre and "N/" is right-aligned 3 points left of it,
            // so the two read as "N/total".
            under.AddTemplate(tpl, document.PageSize.Width / 2, document.Bottom - 15);
            ColumnText.ShowTextAligned(under, Element.ALIGN_LEFT, blankText, document.Left + 50 + document.LeftMargin, document.Bottom - 15, 0);
            ColumnText.ShowTextAligned(under, Element.ALIGN_RIGHT, pageText, document.PageSize.Width / 2 - 3, document.Bottom - 15, 0);
            ColumnText.ShowTextAligned(under, Element.ALIGN_RIGHT, fileNameText, document.Right - 63 + document.LeftMargin, document.Bottom - 15, 0);
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            tpl.BeginText();
            tpl.SetFontAndSize(bf, 7);
            // By the time the document closes, the page number has already moved one past the last
            // page, hence the minus one.
            tpl.ShowText((writer.PageNumber - 1).ToString());
            tpl.EndText();
            tpl.ClosePath();
        }

        private string headStr(int pageNumber)
        {
            try
            {
                // Each page from page 2 on is taken to list 600 rows, so page p covers rows
                // (p-2)*600 to (p-2)*600+599.
                int pageLineCount = 600;
                StringBuilder range = new StringBuilder();
                // With fewer than 600 rows, every header shows the table's first and last Time,
                // whatever the page.
                if ((RC12DT.Rows.Count) < pageLineCount)
                {
                    range.Append(Language.Lng_From + " " + Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(Communal.datetype + " " + Communal.timetype)
                        + Language.LNG_To + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Communal.datetype + " " + Communal.timetype));
                }
                else if (((pageNumber - 2) * pageLineCount + pageLineCount - 1) >= RC12DT.Rows.Count)
                {
                    // The slice runs past the table's end, so it stops at the last row; with 1500
                    // rows, page 4 starts at 1200 and ends at 1499 instead of 1799.
                    range.Append(Language.Lng_From + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * pageLineCount]["Time"]).ToString(Communal.datetype + " " + Communal.timetype)
                        + Language.LNG_To + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Communal.datetype + " " + Communal.timetype));
                }
                else
                {
                    // Full slice; with 1500 rows, page 3 shows rows 600 to 1199.
                    range.Append(Language.Lng_From + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * pageLineCount]["Time"]).ToString(Communal.datetype + " " + Communal.timetype)
                        + Language.LNG_To + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * pageLineCount + pageLineCount - 1]["Time"]).ToString(Communal.datetype + " " + Communal.timetype));

                }
                return range.ToString();
            }
            catch (Exception)
            {
                // Any failure, such as an empty table, a Time that won't convert, or a page past
                // the data, leaves the header range blank.
                return " ";
            }
        }
    }
}
