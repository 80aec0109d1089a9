/*
 * Keeps the page's string records in ListStronaV consistent as boxes are picked, moved and
 * resized, and computes where link lines meet their boxes. Each edit method walks the list, checks
 * each entry's kind with MyDiagWeryf, loads the matching model, changes the selected one and
 * writes it back with ToString, so the list is the only state kept. The location and size methods
 * do not touch links. After a box moves or resizes, AktLineDiagramStronaV must be called with its
 * new rectangle so that every attached link is refitted through setLINKStronaV_diaRaport and
 * wspLinii.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace Eden.Src.MyGraphics
{
   public abstract class MyImageObiekt : MyImageStatic
   {

       /// <summary>
       /// Matches both ends of a link against the ListStronaR entries that parse as box rectangles
       /// and refits each matching end. When numerA and numerB both match one entry, both ends take
       /// that rectangle. An end with no match keeps its stored geometry.
       /// </summary>
       public MyLink InitLinkDiagramStronaV(MyLink link)
       {
           for (int i = 0; i < ListStronaR.Count; i++)
           {
               MyDiagWeryf dw = new MyDiagWeryf();
               if (dw.TryDiagRect(ListStronaR[i]))
               {
                   if (link.numerA == dw.numer)
                       link = setLINKStronaV_diaRaport(link, new Rectangle(dw.x1, dw.y1, dw.x2, dw.y2), 1);
                   if (link.numerB == dw.numer)
                       link = setLINKStronaV_diaRaport(link, new Rectangle(dw.x1, dw.y1, dw.x2, dw.y2), 2);
               }
           }

           return link;       
       }


      /// <summary>
      /// Hit test: returns the numer of the first DIAG or TEXT record in list order whose rectangle
      /// holds sp. It returns 0 when none does or nrStronyV is 0. LINE and ROMB records are passed
      /// over, as are records with numer 0 or below. Rectangle.Contains includes the left and top
      /// edges and excludes the right and bottom, so x1=10 with x2=100 takes sp.X from 10 to 109.
      /// The out values are set for every numbered record examined, so they are meaningful only
      /// when the return is non-zero.
      /// </summary>
      public int SelectedDiagramStronaV(Point sp, out Rectangle rectangleDiagram, out int jLine)
      {
         jLine = 0;
         rectangleDiagram = new Rectangle();

         // jeżeli nie ma nic na sronie v to wyjdź
         if (nrStronyV == 0) return 0;

         // znajdź numer wybranego diagramu
         for (int j = 0; j < ListStronaV.Count; j++)
         {
            MyDiagWeryf dw = new MyDiagWeryf();
            if (dw.TryDiag(ListStronaV[j]))
            {
               switch (dw.typ)
               {
                  case "LINE":

                     break;
                  case "ROMB":
                     break;
                  case "DIAG":

                     MyDiag diag = new MyDiag();
                     diag.Load(ListStronaV[j]);



                     // jeżeli jest coś do wybrania
                     if (diag.numer > 0)
                     {
                        rectangleDiagram = new Rectangle(diag.x1, diag.y1, diag.x2, diag.y2);
                        jLine = j;
                        // czy punkt "sp" zawiera się w prostokącie
                        if (rectangleDiagram.Contains(sp))
                           return diag.numer;
                     }

                     break; // DIAG

                  case "TEXT":

                     MyText text = new MyText();
                     text.Load(ListStronaV[j]);

                     // jeżeli jest coś do wybrania
                     if (text.numer > 0)
                     {
                        rectangleDiagram = new Rectangle(text.x1, text.y1, text.x2, text.y2);
                        jLine = j;
                        // czy punkt "sp" zawiera się w prostokącie
                        if (rectangleDiagram.Contains(sp))
                           return text.numer;
                     }

                     break; // TEXT
               }
            }
         }

         return 0;
      }

      /// <summary>
      /// Stores the size as the x2,y2 width and height of each DIAG or TEXT record whose numer
      /// matches. Every DIAG and TEXT entry is reloaded and rewritten, not only the match.
      /// </summary>
      public void AktSizeDiagramStronaV(int selectedDiagram, Size sizeDiagram)
      {
         // minimum
         if (sizeDiagram.Width < 30) sizeDiagram.Width = 30;
         if (sizeDiagram.Height < 30) sizeDiagram.Height = 30;

         for (int j = 0; j < ListStronaV.Count; j++)
         {
            MyDiagWeryf dw = new MyDiagWeryf();
            if (dw.TryDiag(ListStronaV[j]))
            {
               switch (dw.typ)
               {
                  case "DIAG":

                     MyDiag diag = new MyDiag();
                     diag.Load(ListStronaV[j]);

                     // jeżeli to jest wybrany diagram
                     if (diag.numer == selectedDiagram)
                     {
                         diag.x2 = sizeDiagram.Width;
                         diag.y2 = sizeDiagram.Height;
                     }

                     ListStronaV[j] = diag.ToString();

                     break; // DIAG

                  case "TEXT":

                     MyText text = new MyText();
                     text.Load(ListStronaV[j]);

                     // jeżeli to jest wybrany diagram
                     if (text.numer == selectedDiagram)
                     {
                         text.x2 = sizeDiagram.Width;
                         text.y2 = sizeDiagram.Height;
                     }

                     ListStronaV[j] = text.ToString();

                     break; // TEXT
               }
            }
         }
      }

      /// <summary>
      /// Moves matching records by setting x1,y1 and keeps their stored width and height. As with
      /// the size update, every DIAG and TEXT entry passes through Load and ToString.
      /// </summary>
      public void AktLocationDiagramStronaV(int selectedDiagram, Point locationDiagram)
      {
         for (int j = 0; j < ListStronaV.Count; j++)
         {
            MyDiagWeryf dw = new MyDiagWeryf();
            if (dw.TryDiag(ListStronaV[j]))
            {
               switch (dw.typ)
               {
                  case "DIAG":

                     MyDiag diag = new MyDiag();
                     diag.Load(ListStronaV[j]);

                     // jeżeli to jest wybrany diagram
                     if (diag.numer == selectedDiagram)
                     {
                         diag.x1 = locationDiagram.X;
                         diag.y1 = locationDiagram.Y;
                     }

                     ListStronaV[j] = diag.ToString();

                     break; // DIAG

                  case "TEXT":

                     MyText text = new MyText();
                     text.Load(ListStronaV[j]);

                     // jeżeli to jest wybrany diagram
                     if (text.numer == selectedDiagram)
                     {
                         text.x1 = locationDiagram.X;
                         text.y1 = locationDiagram.Y;
                     }

                     ListStronaV[j] = text.ToString();

                     break; // TEXT
               }
            }
         }
      }

      /// <summary>
      /// Refits every link record attached to selectedDiagram at either end. It uses the rectangle
      /// passed in, not the stored record, so that rectangle must already be the box's new location
      /// and size.
      /// </summary>
      public void AktLineDiagramStronaV(int selectedDiagram, Rectangle rectangleDiagram)
      {
         for (int j = 0; j < ListStronaV.Count; j++)
         {
            MyDiagWeryf dw = new MyDiagWeryf();
            if (dw.TryLink(ListStronaV[j]))
            {
               MyLink link = new MyLink();
               link.Load(ListStronaV[j]);

               // jeżeli to jest linia związana z naszym diagramem
               if (link.numerA == selectedDiagram)
                   ListStronaV[j] = setLINKStronaV_diaRaport(link, rectangleDiagram, 1).ToString();
               // For a link whose two ends are both the selected box, the write for end B replaces
               // the entry just written for end A.
               if (link.numerB == selectedDiagram)
                   ListStronaV[j] = setLINKStronaV_diaRaport(link, rectangleDiagram, 2).ToString();
            }
         }
      }

      // jeżeli B-diagram - wywołaj "osiadanie"
      public MyLink setLINKStronaV_diaRaport(MyLink link, Rectangle rectangleDiagram, int k)
      {
          // k picks the end to refit: 1 stores the rectangle as end A and 2 as end B. Any other
          // value changes neither end, but the points are still recomputed from the stored
          // rectangles. Width and height go into the *2 fields, matching how linkRaport reads
          // them.
          if (k == 1)
          {
              link.Ax1 = rectangleDiagram.Left;
              link.Ay1 = rectangleDiagram.Top;
              link.Ax2 = rectangleDiagram.Width;
              link.Ay2 = rectangleDiagram.Height;
          }
          if (k == 2)
          {
              link.Bx1 = rectangleDiagram.Left;
              link.By1 = rectangleDiagram.Top;
              link.Bx2 = rectangleDiagram.Width;
              link.By2 = rectangleDiagram.Height;
          }
          // Both rectangles are rebuilt from the link itself, so the end not being refitted must
          // already hold valid geometry.
          RectangleF pin = new RectangleF((float)link.Ax1, (float)link.Ay1, (float)link.Ax2, (float)link.Ay2);
          RectangleF bud = new RectangleF((float)link.Bx1, (float)link.By1, (float)link.Bx2, (float)link.By2);

          PointF linepin, linebud, grot;

          wspLinii(pin, bud, out linepin, out linebud, out grot);

          // The int cast truncates toward zero, so 12.9 is stored as 12.
          link.Ax = (int)linepin.X;
          link.Ay = (int)linepin.Y;
          link.Bx = (int)linebud.X;
          link.By = (int)linebud.Y;
          link.BxGrot = (int)grot.X;
          link.ByGrot = (int)grot.Y;

          return link;
      }


      // oblicz wspolrzedna linii drogi
      private void wspLinii(RectangleF r1, RectangleF r2, out PointF p1a, out PointF p2a, out PointF grot2)
      {
          PointF pin, bud;
          // Joins the two rectangle centres and clips that segment to each border. p1a is where it
          // leaves r1 and p2a where it enters r2. grot2 lies DLUGOSC_GROTU back from p2a along the
          // segment and is the start of the arrow segment drawn in linkRaport.
          pin = new PointF(r1.X + r1.Width / 2, r1.Y + r1.Height / 2);
          bud = new PointF(r2.X + r2.Width / 2, r2.Y + r2.Height / 2);

          p1a = new PointF();
          p2a = new PointF();
          grot2 = new PointF();

          bool z1 = false;
          bool z2 = false;

          // jeżeli linia pionowa
          if (pin.X == bud.X)
          {
              if (pin.Y >= bud.Y)
              {
                  p1a = new PointF(pin.X, pin.Y - r1.Height / 2);
                  p2a = new PointF(bud.X, bud.Y + r2.Height / 2);
                  grot2 = new PointF(p2a.X, (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU));
              }
              else
              {
                  p1a = new PointF(pin.X, pin.Y + r1.Height / 2);
                  p2a = new PointF(bud.X, bud.Y - r2.Height / 2);
                  grot2 = new PointF(p2a.X, (float)(p2a.Y - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU));
              }
              return;
          }

          // a is the slope with y measured upward, which is why the denominator is reversed. For
          // example, pin centre (50,50) and bud centre (150,150) give a = 100 / -100 = -1, a line
          // running down to the right on screen.
          float a = (float)(bud.Y - pin.Y) / (float)(pin.X - bud.X);

          // jeżeli diagram PIN jest u góry
          if (pin.Y < bud.Y)
          {
              // linia przecięcia na lini y z prostymi prostokątami
              float pp1lx = a * (-r1.Width / 2);
              // pp1lx and pp2lx are the vertical offsets from r1's centre where the line crosses
              // its left and right sides. The line leaves through a side when the offset is within
              // half the height. The sign of a chooses which side: a >= 0 means bud lies to the
              // left, a <= 0 to the right.
              float pp2lx = a * (r1.Width / 2);

              // jeżeli a>=0 przecina lewy bok
              if (Math.Abs(pp1lx) <= r1.Height / 2 && a >= 0)
              {
                  p1a = new PointF(r1.Location.X, r1.Location.Y + r1.Height / 2 + Math.Abs(pp1lx));
                  z1 = true;
              }

              // jeżeli a<=0 przecina prawy bok
              if (Math.Abs(pp2lx) <= r1.Height / 2 && a <= 0)
              {
                  // The crossing lies below r1's centre because bud is lower. With a=-1 and r1
                  // sized 100x40 the offset is 50, more than 20, so no side matches and the bottom
                  // edge is used.
                  p1a = new PointF(r1.Location.X + r1.Width, r1.Location.Y + r1.Height / 2 + Math.Abs(pp2lx));
                  z1 = true;
              }

              // jeżeli przecina spód
              if (!z1)
              {
                  // przecina spód
                  float ppSpod = -r1.Height / 2 / a;
                  // The horizontal offset on the bottom edge is -(h/2)/a: a=-1 with height 40
                  // gives +20, so the exit is 20 px right of centre. The top and bottom fallbacks
                  // here and below run only when a is non-zero, because a zero slope makes the
                  // side offsets zero and a side test passes.
                  p1a = new PointF(r1.Location.X + r1.Width / 2 + ppSpod, r1.Location.Y + r1.Height);

              }

              // linia przecięcia na lini y z prostymi prostokątami

              float pp = a * (-r2.Width / 2);
              // For r2 the line arrives from above, so side crossings sit above its centre.
              float pp1 = a * (r2.Width / 2);

              // jeżeli a<=0
              if (Math.Abs(pp) <= r2.Height / 2 && a <= 0)
              {
                  p2a = new PointF(r2.Location.X, r2.Location.Y + r2.Height / 2 - Math.Abs(pp));
                  // grot2 steps from p2a at angle π - atan(a). With a=-1 that angle is 5π/4,
                  // giving (-0.71, -0.71)·DLUGOSC_GROTU, which is up and left back toward the pin.
                  grot2 = new PointF((float)(p2a.X + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.PI - Math.Atan(a))),
                                     (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.PI - Math.Atan(a))));
                  z2 = true;
              }

              // jeżeli a>=0
              if (Math.Abs(pp1) <= r2.Height / 2 && a >= 0)
              {
                  p2a = new PointF(r2.Location.X + r2.Width, r2.Location.Y + r2.Height / 2 - Math.Abs(pp1));
                  grot2 = new PointF((float)(p2a.X - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.Atan(a) - Math.PI)),
                      (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.Atan(a) - Math.PI)));
                  z2 = true;
              }

              // jeżeli nie przecina boków to prosta przecina górę lub dół diagramu - BUD
              if (!z2)
              {
                  // przecina górę
                  float pp2 = r2.Height / 2 / a;
                  // Here the line enters through r2's top at (h/2)/a from centre. Each sign of a
                  // has its own grot2 formula so the step points back toward the pin. With a=1 the
                  // step is (+0.71, -0.71)·DLUGOSC_GROTU, up and to the right.
                  p2a = new PointF(r2.Location.X + r2.Width / 2 + pp2, r2.Location.Y);
                  if (a >= 0)
                      grot2 = new PointF((float)(p2a.X - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.Atan(a) - Math.PI)),
                          (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.Atan(a) - Math.PI)));
                  else
                      grot2 = new PointF((float)(p2a.X - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(2 * Math.PI - Math.Atan(a))),
                          (float)(p2a.Y - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(2 * Math.PI - Math.Atan(a))));
              }
          }
          else
          {
              // PIN jest poniżej BUD

              // linia przecięcia na lini y z prostymi prostokątami - BUD
              float pp = a * (-r2.Width / 2);
              // Pin is level with or below bud, so r2 is met from below and handled first. In this
              // branch z1 tracks r2 and z2 tracks r1.
              float pp1 = a * (r2.Width / 2);
              // jeżeli a>0
              if (Math.Abs(pp) <= r2.Height / 2 && a >= 0)
              {
                  p2a = new PointF(r2.Location.X, r2.Location.Y + r2.Height / 2 + Math.Abs(pp));
                  grot2 = new PointF((float)(p2a.X + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.PI - Math.Atan(a))),
                      (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.PI - Math.Atan(a))));
                  z1 = true;
              }

              // jeżeli a<0
              if (Math.Abs(pp1) <= r2.Height / 2 && a <= 0)
              {
                  p2a = new PointF(r2.Location.X + r2.Width, r2.Location.Y + r2.Height / 2 + Math.Abs(pp1));
                  grot2 = new PointF((float)(p2a.X - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.Atan(a) - Math.PI)),
                      (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.Atan(a) - Math.PI)));
                  z1 = true;
              }

              // jeżeli nie przecina boków to prosta przecina górę lub dół diagramu - BUD
              if (!z1)
              {
                  // przecina spód
                  float pp2 = -r2.Height / 2 / a;
                  // With no side crossing, the line enters r2 through its bottom edge at -(h/2)/a
                  // from centre.
                  p2a = new PointF(r2.Location.X + r2.Width / 2 + pp2, r2.Location.Y + r2.Height);
                  if (a >= 0)
                      grot2 = new PointF((float)(p2a.X + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(Math.Atan(a) - Math.PI)),
                          (float)(p2a.Y - Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(Math.Atan(a) - Math.PI)));
                  else
                      grot2 = new PointF((float)(p2a.X + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Cos(2 * Math.PI - Math.Atan(a))),
                          (float)(p2a.Y + Eden.Src.MyGraphics.MyImageDiagram.DLUGOSC_GROTU * Math.Sin(2 * Math.PI - Math.Atan(a))));
              }

              // linia przecięcia na lini y z prostymi prostokątami - PIN

              float p1px = a * (-r1.Width / 2);
              // For r1 the line leaves upward, so side crossings sit above its centre and the
              // fallback is the top edge at (h/2)/a from centre.
              float p2px = a * (r1.Width / 2);

              // jeżeli a<0
              if (Math.Abs(p1px) <= r1.Height / 2 && a <= 0)
              {
                  p1a = new PointF(r1.Location.X, r1.Location.Y + r1.Height / 2 - Math.Abs(p1px));
                  z2 = true;
              }

              // jeżeli a>0
              if (Math.Abs(p2px) <= r1.Height / 2 && a >= 0)
              {
                  p1a = new PointF(r1.Location.X + r1.Width, r1.Location.Y + r1.Height / 2 - Math.Abs(p2px));
                  z2 = true;
              }

              // jeżeli nie przecina boków to prosta przecina górę lub dół diagramu - PIN
              if (!z2)
              {
                  // przecina górę
                  float p2px1 = r1.Height / 2 / a;
                  p1a = new PointF(r1.Location.X + r1.Width / 2 + p2px1, r1.Location.Y);
              }

          }
      }


   }
}
