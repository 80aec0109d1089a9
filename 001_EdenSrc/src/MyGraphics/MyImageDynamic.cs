/*
 * Draws stored diagram records onto myGraph. Each public method takes one text record, has a model
 * type (MyDiag, MyLink or MyText) load it, and paints it. A box becomes an offset shadow, a fill,
 * a border, a caption and the spooled stream for its name. A link becomes a coloured line with a
 * black arrow segment ending at its B point and a dot at its A point. The link points read here
 * are the ones stored by setLINKStronaV_diaRaport in the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using Syncfusion.GridHelperClasses.Windows;

using Eden.Src;

namespace Eden.Src.MyGraphics
{
   public abstract class MyImageDynamic : MyImageObiekt
   {
      public void diagRaport(string line)
      {
         MyDiag diag = new MyDiag();
         diag.Load(line);
         // x2 and y2 are passed as width and height, so a box at (10,20) with x2=100 and y2=40
         // covers 10..110 by 20..60.
         System.Drawing.RectangleF rectangle = new System.Drawing.RectangleF((float)diag.x1, (float)diag.y1, (float)diag.x2, (float)diag.y2);

         // add a drop shadow
         diag.cien = 8;
         rectangle.X += diag.cien;
         rectangle.Y += diag.cien;
         if (diag.cien > 0)
            RectCien(rectangle, diag.cien);
         rectangle.X -= diag.cien;
         rectangle.Y -= diag.cien;

         // Fill a rectangle
         if (diag.blendF > 0)
         {
            // blendF is the alpha channel: 0 skips the fill and 255 makes it opaque.
            SolidBrush b = new SolidBrush(Color.FromArgb(diag.blendF, diag.redF, diag.greenF, diag.blueF));
            GraphicsPath fillPath = new GraphicsPath();
            fillPath.AddRectangle(rectangle);

            myGraph.FillPath(b, fillPath);
         }

         // draw a border
         if (diag.width > 0)
         {
            Pen rectanglePen = new Pen(Color.FromArgb(255, diag.redR, diag.greenR, diag.blueR), diag.width);
            myGraph.DrawRectangle(rectanglePen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
         }


         // draw caption
         if (diag.caption.Length > 0)
         {
            Font mFont = new Font("Verdana", 16);
            SizeF mSize = MeasureString(diag.caption, mFont);
            // The caption is drawn in black at a fixed offset of 50,30 from the box corner,
            // whatever the box size.
            MyDrawString(myGraph, 0, diag.caption, mFont, new PointF(diag.x1 + 50, diag.y1 + 30), Color.Black, 0, 0, null);
         }

         // spooling stream
         drawSpoolStream(diag.name, rectangle);
      }

      public void linkRaport(string line)
      {
         MyLink link = new MyLink();
         link.Load(line);

         System.Drawing.RectangleF rectangle1 = new System.Drawing.RectangleF((float)link.Ax1, (float)link.Ay1, (float)link.Ax2, (float)link.Ay2);
         System.Drawing.RectangleF rectangle2 = new System.Drawing.RectangleF((float)link.Bx1, (float)link.By1, (float)link.Bx2, (float)link.By2);
         if (link.Ax.Equals(0) || link.Bx.Equals(0)) return;


         System.Drawing.PointF p1 = new PointF((float)link.Ax, (float)link.Ay);
         System.Drawing.PointF p2 = new PointF((float)link.Bx, (float)link.By);
         System.Drawing.PointF p3 = new PointF((float)link.BxGrot, (float)link.ByGrot);

         // The main line runs from A to B in the link's own colour and width. A second 5 px black
         // segment, from the BxGrot/ByGrot point to B, carries the arrow cap, so the arrowhead
         // lands on B and points away from A.
         myGraph.DrawLine(new Pen(Color.FromArgb(link.red, link.green, link.blue), link.width), p1, p2);
         Pen aPen = new Pen(Brushes.Black, 5);
         aPen.EndCap = LineCap.ArrowAnchor;
         myGraph.DrawLine(aPen, p3, p2);

         // draw point arrow1
         int dp = 3;
         Pen aPen1 = new Pen(Brushes.Black, dp);
         // This draws a 3 px circle centred on p1; its bounding box spans p1 - 1.5 to p1 + 1.5 on
         // each axis.
         myGraph.DrawArc(aPen1, new RectangleF(p1.X - dp / 2f, p1.Y - dp / 2f, dp, dp), 0, 360);
      }

      public void textRaport(string line)
      {
         MyText text = new MyText();
         text.Load(line);

         // The text is drawn from its x1,y1 corner, rotated by text.angle. x2 and y2 play no part
         // in drawing and matter only for hit testing in SelectedDiagramStronaV.
         MyDrawString(myGraph,
                      text.angle,
                      text.text, MyFont(text.fontName, text.fontSize, text.fontStyle ),
                      new System.Drawing.PointF(text.x1, text.y1),
                      Color.FromArgb(text.red, text.green, text.blue),
                      0, 0, null);

      }

      public void lineRaport(string line)
      {
      }

      public void rombRaport(string line)
      {
      }

   }
}
