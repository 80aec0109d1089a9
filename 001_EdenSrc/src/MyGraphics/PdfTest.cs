#region Namespaces

using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Tables;

#endregion

namespace Eden.Src.MyGraphics
{
    public class PdfTest
    {
        void Test1()
        {
            //Create a new PDF document
            PdfDocument document = new PdfDocument();

            //Add a page to the PDF document
            PdfPage page = document.Pages.Add();

            //Create PdfFont
            PdfFont font = new PdfTrueTypeFont(new System.Drawing.Font("Arial", 14f), true);

            //Text to be drawn in to the PDF document
            string text = "to jest pierwszy text ąęłóćśń ĄĘĆŃÓŁŻŹ ";

            //Create a brush for font
            PdfBrush fontBrush = new PdfSolidBrush(Color.Black);

            //Create a pen for drawing rectangle
            PdfPen rectanglePen = new PdfPen(Color.Black);

            //Get the dimension of the PDF page.
            SizeF pageSize = page.Graphics.ClientSize;

            //Create a rectangle of half the size of the 
            //page size for drawing the DrawString.
            RectangleF layoutRectangle =
                new RectangleF(0, 0, pageSize.Width / 2, pageSize.Height / 3);

            //Create string format settings.
            PdfStringFormat format = new PdfStringFormat();

            //Specifies the reading direction of text.
            format.RightToLeft = true;

            //Specifies the paragraph first line indent, in pixels.
            format.ParagraphIndent = 35;

            //Draw string and rectangle in PDF page
            page.Graphics.DrawString(
                text, font, fontBrush, layoutRectangle, format);
            page.Graphics.DrawRectangle(rectanglePen, layoutRectangle);

            //Specifies an alignment for the string.
            format.Alignment = PdfTextAlignment.Center;

            //Offset the x-axis value 
            layoutRectangle.Offset(layoutRectangle.Width, 0);

            //Draw string and Rectangle
            page.Graphics.DrawString(
                text, font, fontBrush, layoutRectangle, format);
            page.Graphics.DrawRectangle(rectanglePen, layoutRectangle);

            //Specifies an alignment for the string.
            format.Alignment = PdfTextAlignment.Right;

            //Offset the x-axis and y-axis 
            layoutRectangle.Offset(-layoutRectangle.Width, layoutRectangle.Height);

            //Draw string and Rectangle
            page.Graphics.DrawString(
                text, font, fontBrush, layoutRectangle, format);
            page.Graphics.DrawRectangle(rectanglePen, layoutRectangle);

            //Specifies an alignment for the string.
            format.Alignment = PdfTextAlignment.Justify;

            //Specifies the vertical alignment for the string.
            format.LineAlignment = PdfVerticalAlignment.Middle;

            //Offset the x-axis value 
            layoutRectangle.Offset(layoutRectangle.Width, 0);

            //Draw string and Rectangle
            page.Graphics.DrawString(
                text, font, fontBrush, layoutRectangle, format);
            page.Graphics.DrawRectangle(rectanglePen, layoutRectangle);

            //Save the PDF document
            document.Save("sample.pdf");

            //Close the document
            document.Close(true);

            //Open the document with default PDF viewer
            Process.Start("Sample.pdf");
        }

        void PdfMerge()
        {
            //Create new PDF document
            PdfDocument doc = new PdfDocument(); 

            //Load the files that are to be merged
            string[] files = new string[2] { "file1.pdf",
                                        "file2.pdf" };

            //Merge the files
            PdfDocument.Merge(doc, files);

            //Save the PDF file
            doc.Save("Sample.pdf");

            //Close the file
            doc.Close(true);
        }

        public void Testa()
        {
            PdfDocument pdfDocument = new PdfDocument();

            //Set compression on document level
            pdfDocument.Compression = PdfCompressionLevel.None;

            //Add a new page to the created PDF document
            PdfPage page1 = pdfDocument.Pages.Add();

            string str = "ąćźłń  rrerkejkejekje";

            //Initializes a new instance of the PdfTrueTypeFont class.
            PdfTrueTypeFont font = new PdfTrueTypeFont(
                new Font("Arial", 12), true);
            PdfStringFormat format=new PdfStringFormat();
            format.Alignment=PdfTextAlignment.Justify;
            format.LineAlignment=PdfVerticalAlignment.Top;
            format.ParagraphIndent=15;

            //Create a new PdfTextElement instance
            PdfTextElement element = new PdfTextElement(str,font);

            //Sets the element brush to PdfPen
            element.Brush = new PdfSolidBrush(Color.Black);
            element.StringFormat = format;

            //Set font
            element.Font = font;

            //Defines various layout options for a text, such as text line paging.
            PdfLayoutFormat layoutFormat = new PdfLayoutFormat();

            //Breaks the PdfLayoutElement to the next page, if the entire content does not fit into a page. 
            layoutFormat.Break = PdfLayoutBreakType.FitPage;

            //Specifies the layout type for PdfLayoutElement.
            layoutFormat.Layout = PdfLayoutType.Paginate;

            //Creates a new instance of RectangleF class with the specified location and size.
            RectangleF bounds = new RectangleF(new PointF(10, 10), new SizeF(page1.Graphics.ClientSize.Width - 20,page1.Graphics.ClientSize.Height-10));

            //Subscribes to the EndPageLayout event.
            element.EndPageLayout += new EndPageLayoutEventHandler(this.EndPageLayout);

            //Draws the PdfTextElement on the page.
            element.Draw(page1, bounds,layoutFormat);

            //Initializes a new instance of the PdfFont class.
            PdfFont font1 = new PdfStandardFont(PdfFontFamily.Helvetica, 60, PdfFontStyle.Bold);

            //Initializes a new instance of the PdfPageTemplateElement class with bounds and foreground.
            PdfPageTemplateElement  foreground= new PdfPageTemplateElement(new SizeF(500, 500));
            foreground.Background = true;

            //Sets the transparency property.
            foreground.Graphics.SetTransparency(0.25f);
            foreground.Graphics.RotateTransform(-45);
            foreground.Graphics.DrawString("DEMO", font1, PdfBrushes.Blue, new System.Drawing.PointF(-150, 400),format);

            //Adds the PdfPageTemplateElement on all the pages, as background template.
            pdfDocument.Template.Stamps.Add(foreground);



            //Save the document
            pdfDocument.Save("Sample.pdf");
            Process.Start("Sample.pdf");
            //Close the document
            pdfDocument.Close(true);

        }

        public void Test()
        {
            #region Page 1
            //Create a PDF document
            PdfDocument doc = new PdfDocument(); 

            //Create a DataTable
            DataTable dataTable = new DataTable("myTable");
            dataTable.Columns.Add("ID1");
            dataTable.Columns[0].Caption = "id";
            dataTable.Columns.Add("ID2");
            object[] values = { "Table Features Demo", "" };
            dataTable.Rows.Add(values);

            RectangleF bounds = new RectangleF(0, 0, 500, 50);

            //Add a page
            PdfPage page1 = doc.Pages.Add();

            //Draw header
            PdfPageTemplateElement header = new PdfPageTemplateElement(bounds);

            PdfLightTable pdfLightTable = new PdfLightTable();
            pdfLightTable.DataSource = dataTable;


            pdfLightTable.Style.CellPadding = 16;
            pdfLightTable.BeginCellLayout += new BeginCellLayoutEventHandler(table_StartCellLayoutHeader);
            pdfLightTable.Draw(header.Graphics);

            doc.Template.Top = header;

            int width = 5;
            int height = 10;
            PdfFont headerFont2 = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            page1.Graphics.DrawString("Cell spacing and Cell Merging",headerFont2, PdfBrushes.Black, 0, 0);
            //Create another light table
            pdfLightTable = new PdfLightTable();
            string[,] pdfList1 = CreateStringArray(width, height, 20, 2);
            pdfLightTable.DataSource = pdfList1;
            PdfFont headerFont = new PdfStandardFont(PdfFontFamily.Helvetica, 12);
            PdfCellStyle cellStyle = new PdfCellStyle(headerFont, PdfBrushes.White, PdfPens.Green);
            cellStyle.BackgroundBrush = PdfBrushes.DarkGray;
            pdfLightTable.Style.AlternateStyle = cellStyle;
            pdfLightTable.Style.BorderOverlapStyle = PdfBorderOverlapStyle.Inside;
            pdfLightTable.Style.CellSpacing = 10;
            pdfLightTable.Style.CellPadding = 4;
            pdfLightTable.Style.BorderPen = PdfPens.DarkGray;
            //Format cells
            pdfLightTable.BeginRowLayout += new BeginRowLayoutEventHandler(table_StartRowLayout);

            PdfLayoutResult result;
            result = pdfLightTable.Draw(page1, new PointF(0, 20));


            //Draw table without cell spacing.
            pdfLightTable = new PdfLightTable();
            //Set the datasource for the grid.
            pdfLightTable.DataSource = pdfList1;
            //Set the alternate style.
            pdfLightTable.Style.AlternateStyle = cellStyle;
            pdfLightTable.Style.BorderOverlapStyle = PdfBorderOverlapStyle.Inside;

            RectangleF lastTableBounds = result.Bounds;
            PointF location = new PointF(lastTableBounds.Left,
                                     lastTableBounds.Bottom + 30);

           
            lastTableBounds = result.Bounds;
            PdfFont headerFont1 = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            page1.Graphics.DrawString("Gradient Table", headerFont1, PdfBrushes.Black, 0, lastTableBounds.Bottom + 10);


            //Set the cell spacing.
            pdfLightTable.Style.CellSpacing = 0;
            //Set the cell padding
            pdfLightTable.Style.CellPadding = 4;

            //Create linear gradient brush
            PointF endPoint = page1.GetClientSize().ToPointF();
            endPoint.Y = 0;

            PdfLinearGradientBrush br =
                new PdfLinearGradientBrush(PointF.Empty,
                                           endPoint,
                                           Color.DarkBlue, Color.White);
            pdfLightTable.Style.AlternateStyle.BackgroundBrush = br;
            pdfLightTable.Style.BorderPen = PdfPens.DarkBlue;
            result = pdfLightTable.Draw(result.Page, location);

            #endregion

            #region Page 2

            //Create a new light table
            pdfLightTable = new PdfLightTable();
            
            //Create random data
            object[,] values1 = CreateStringArray(5, 30, 20, 2);
            pdfLightTable.DataSource = values1;
            page1 = doc.Pages.Add();
            pdfLightTable.Style.CellPadding = 4;
            PdfColumnCollection columns = pdfLightTable.Columns;
            columns[0].StringFormat = new PdfStringFormat(PdfTextAlignment.Left, PdfVerticalAlignment.Top);
            columns[columns.Count - 1].StringFormat = new PdfStringFormat(PdfTextAlignment.Right, PdfVerticalAlignment.Bottom);
            PdfStringFormat format = new PdfStringFormat(PdfTextAlignment.Center, PdfVerticalAlignment.Middle);
            for (int i = 1; i < columns.Count -1; i++)
            {
                columns[i].StringFormat = format;
            }
            //Subscribe to cell layout events.
            pdfLightTable.BeginCellLayout += new BeginCellLayoutEventHandler(table_StartCellLayout);
            pdfLightTable.EndCellLayout += new EndCellLayoutEventHandler(table_EndCellLayout);

            //Draw text.
            headerFont = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            page1.Graphics.DrawString("Table with Graphic elements", headerFont, PdfBrushes.Black, 0, 0);

            //Draw the table in a PDF page.
            result = pdfLightTable.Draw(page1, new PointF(0, 20));
            #endregion
            doc.Save("Sample.pdf");
            doc.Close(true);
            Process.Start("Sample.pdf");

        }

        private void EndPageLayout(object sender, EndPageLayoutEventArgs e)
        {
            //Get the next page
            PdfPage nextPage = ((e as EndTextPageLayoutEventArgs).Result).Page;
            PdfPen pen = PdfPens.Black;
            nextPage.Graphics.DrawRectangle(pen, new System.Drawing.RectangleF(PointF.Empty,nextPage.Graphics.ClientSize));
        }

        void table_EndCellLayout0(object sender, EndCellLayoutEventArgs args)
        {
            PdfGraphics g = args.Graphics;
            if (args.RowIndex == 2 && args.CellIndex == 1)
            {

                RectangleF bounds = args.Bounds;
                g.DrawEllipse(PdfPens.Red, bounds);
            }
            else if (args.RowIndex == 2 && args.CellIndex == 2)
            {
                RectangleF bounds = args.Bounds;
                PointF topLeft = bounds.Location;
                PointF bottomRight = new PointF(bounds.Right, bounds.Bottom);
                g.DrawLine(PdfPens.Red, topLeft, bottomRight);

            }
            PointF top = new PointF(0, args.Bounds.Bottom);
            PointF bottom = new PointF(args.Bounds.Right, args.Bounds.Bottom);
            g.DrawLine(PdfPens.Red, top, bottom);
        }
        //Colors every second row.
        void table_StartCellLayout(object sender, BeginCellLayoutEventArgs args)
        {
            int rowIndex = args.RowIndex;
            int maximalRows = 30;
            if (rowIndex < maximalRows && rowIndex >= 0 && (rowIndex & 1) == 0)
            {
                args.Graphics.DrawEllipse(PdfBrushes.LightBlue, args.Bounds);
            } 
        }

        void table_StartCellLayoutHeader(object sender, BeginCellLayoutEventArgs args)
        {

            int rowIndex = args.RowIndex;
            int cellIndex = args.CellIndex;
            if (rowIndex == 0 && cellIndex == 1)
            {
                PdfGraphics g = args.Graphics;
                
            }
        }

        void table_EndCellLayout(object sender, EndCellLayoutEventArgs args)
        {
            PdfGraphics g = args.Graphics;
            if (args.RowIndex == 21 && args.CellIndex == 3)
            {
                g.DrawEllipse(PdfPens.Red, args.Bounds);
            } 
            else if (args.RowIndex == 22 && args.CellIndex == 4)
            {
                RectangleF bounds = args.Bounds;
                PointF topLeft = bounds.Location;
                PointF bottomRight = new PointF(bounds.Right, bounds.Bottom);
                g.DrawLine(PdfPens.Black, topLeft, bottomRight);
            }
        }

        void table_StartRowLayout(object sender, BeginRowLayoutEventArgs args)
        {
            //Apply style to a row.
            if (args.RowIndex == 6)
            {
                //Create new Cell style with font, dark blue text and green border
                PdfCellStyle cellStyle = new PdfCellStyle(new PdfStandardFont(PdfFontFamily.TimesRoman, 24.0f, PdfFontStyle.Italic), PdfBrushes.DarkBlue, PdfPens.Green);

                PointF Start = PointF.Empty;
                PointF End = new PointF(300, 0); //End is 300 pixels far away from start point horizontally.
                PdfLinearGradientBrush brs = new PdfLinearGradientBrush(Start, End, Color.DarkGray, Color.WhiteSmoke);
                brs.Extend = PdfExtend.Both;
                cellStyle.BackgroundBrush = brs;
                args.CellStyle = cellStyle;
                int[] map = new int[((PdfLightTable)sender).Columns.Count];
                map[0] = 2;
                map[2] = 3;
                args.ColumnSpanMap = map;
                args.MinimalHeight = 30;
            }
        }

        /// <summary>Creates the string array.</summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="addIndex">Index of the add.</param>
        /// <param name="extraIndex">Index of the extra.</param>
        /// <returns>Return string array.</returns>
        static string[,] CreateStringArray(int width, int height, int addIndex, int extraIndex)
        {
            //Create PDF suite compatible array.
            string[,] pdfList = new string[height, width];

            float start = 0.0f;
            //Collect data.
            for (int rowIndex = 0; rowIndex < height; rowIndex++)
            {
                //Create data for row.
                start = rowIndex;

                for (int columnIndex = 0; columnIndex < width; columnIndex++)
                {
                    float val = start + (float)columnIndex * 0.1f;
                    pdfList[rowIndex, columnIndex] = val.ToString();
                }
            }
            return pdfList;
        }
    }
}
