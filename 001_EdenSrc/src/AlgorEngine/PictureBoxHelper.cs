/*
 * Static drawing helpers that let algorithm code put lines, rectangles, gradient boxes and text on
 * a MyPictureBox, size that box, and show a photo chosen by the current row's cells. The drawing
 * methods that paint fill one PainterParams, pass it to AddPainterAlg and then raise a
 * RefreshPanel flag; the NameBox they set joins the runtime name, a per-shape digit and the
 * requested coordinates. The methods ending in R draw nothing: they convert pixel coordinates to
 * millimetres and append a semicolon-separated record to runtime.MyImage.ListStronaR. The Panel
 * and Master variants first locate another control panel and paint on its picture box. Picture
 * boxes are created on demand by MyPictureBox (also called from PictureSize), and several draw
 * methods simply return while no box exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.GDI;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Folder;

namespace Eden.Src.AlgorEngine
{
    public static class PictureBoxHelper
    {
        /// <summary>
        /// Queues a line on the given picture box; x1..y1 are dynamic so callers may pass any
        /// numeric type, and each is cast to float. The second point is stored in the Width and
        /// Height slots of RectPaint, so RectPaint holds two corners rather than a size. The pen
        /// width travels in Round. Returns silently when pictureBox is null, but runtime must not
        /// be null.
        /// </summary>
        public static void DrawLine(MyPictureBox pictureBox, IAlgorRuntime runtime, string aName, string color, int width, dynamic x1, dynamic y1, dynamic x2, dynamic y2)
        {
            if (pictureBox == null)
                return;
            PainterParams pp = new PainterParams
            {
                Id = 0,
                RectPaint = new RectangleF((float)x1, (float)y1, (float)x2, (float)y2),
                BackColor1 = ColorFromString(color),
                BackColor2 = Color.Gray,
                TextLabel = "",
                FontText = DalvofenPar.EdenFont,
                ColorText = Brushes.Black,
                PointText = new PointF((float)x1, (float)y1),
                TextOnTop = false,
                Round = width,
                NameBox = String.Format("{0}1_{1}_{2}_{3}_{4}", aName, x1, y1, x2, y2),
                IsNotNull = false,
                IsValid = true,
                IsBox = false,
                IsText = false,
                Visible = true,
                VarView = 0,
                Figure = 1,
                Angle = 0
            };
            pictureBox.AddPainterAlg(pp);
            runtime.RefreshPanel = true;
        }

        /// <summary>
        /// Queues a text item on pictureBox, which is not null-checked here. Font name, size and
        /// style come from fontParams[0..2]; the colour is forced fully opaque, and alignment is
        /// only flagged through RightAlign, unlike DrawStringMaster and DrawStringPanel which shift
        /// x by the measured width themselves.
        /// </summary>
        public static void DrawString(MyPictureBox pictureBox, IAlgorRuntime runtime, object[] fontParams, string aName, string s, string color, int x, int y, int align = 0, int angle = 0)
        {
            // The untouched x and y are kept for NameBox, e.g. "T0_10_20" for aName "T" at
            // (10,20).
            var a = x;
            var b = y;
            Font font = FontFromParams(fontParams);
            var cl = ColorFromString(color);
            SolidBrush hb = new SolidBrush(Color.FromArgb(255, cl));
            // Leading and trailing blanks are trimmed so they do not affect placement; s must not
            // be null.
            s = s.Trim();
            var pp = new PainterParams
            {
                Id = 0,
                TextLabel = s,
                FontText = font,
                ColorText = hb,
                PointText = new Point(x,y),
                TextOnTop = false,
                Round = 1,
                NameBox = String.Format("{0}0_{1}_{2}", aName, a, b),
                IsNotNull = false,
                IsValid = true,
                IsBox = false,
                IsText = true,
                Visible = true,
                VarView = 41,
                Figure = 0,
                RightAlign = align == 1,
                Angle = angle
            };
            pictureBox.AddPainterAlg(pp); 
            runtime.RefreshPanel = true;
        }

        /// <summary>
        /// Queues a filled box with two colours on runtime.PictureBox; style is passed through as
        /// VarView and the corner rounding is fixed at 10.
        /// </summary>
        public static void GradRectangle(IAlgorRuntime runtime, string color1, string color2, int x1, int y1, int x2, int y2, int mode, int style)
        {
            if (runtime.PictureBox == null)
            {
                return;
            }
            // A zero x2 or y2 means "as wide/high as the owner", e.g. x2 = 0 on an 800-pixel-wide
            // owner gives a RectPaint width of 800. Owner must be a Control or the cast throws.
            if (x2 == 0)
            {
                x2 = ((Control)runtime.Owner).Size.Width;
            }
            if (y2 == 0)
            {
                y2 = ((Control)runtime.Owner).Size.Height;
            }

            // A colour string the converter maps to null falls back to Color.Empty here, whereas
            // ColorFromString falls back to black.
            Color cl1 = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color1) ?? Color.Empty);
            Color cl2 = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color2) ?? Color.Empty);
            var pp = new PainterParams
            {
                Id = 0,
                RectPaint = new RectangleF(x1, y1, x2, y2),
                BackColor1 = cl1,
                BackColor2 = cl2,
                TextLabel = "",
                FontText = DalvofenPar.EdenFont,
                ColorText = Brushes.Black,
                PointText = new PointF(x1, y1),
                TextOnTop = false,
                Round = 10,
                NameBox = String.Format("{0}_{1}_{2}_{3}_{4}", runtime.AName, x1, y1, x2, y2),
                IsNotNull = false,
                IsValid = true,
                IsBox = true,
                IsText = false,
                Visible = true,
                VarView = style,
                Figure = 0,
                Angle = 0
            };
            runtime.PictureBox.AddPainterAlg(pp);
            runtime.RefreshPanel = true;
        }

        /// <summary>
        /// Creates the picture box inside ControlPanel.Panel2 only when the runtime has none yet,
        /// so repeated calls keep the same box and everything queued on it.
        /// </summary>
        public static void MyPictureBox(IAlgorRuntime runtime)
        {
            if (runtime.PictureBox == null)
            {
                runtime.PictureBox = new MyPictureBox(new PanelParams(), runtime.ControlPanel.Panel2);
            }
        }

        /// <summary>
        /// Expects fontParams to hold the font family, the size and a FontStyle value in that
        /// order; the dynamic casts let the Font constructor overload be chosen from the runtime
        /// types of the stored values.
        /// </summary>
        static Font FontFromParams(object[] fontParams)
        {
            return new Font((dynamic)fontParams[0], (dynamic)fontParams[1], (FontStyle)(dynamic)fontParams[2]);
        }

        /// <summary>
        /// Converts a colour name or code through the standard Color type converter and returns
        /// black when the converter yields null. The string is converted twice, once for the check
        /// and once for the result.
        /// </summary>
        static Color ColorFromString(string color)
        {
            var colorType = TypeDescriptor.GetConverter(typeof(Color));
            if (colorType.ConvertFromString(color) == null)
                return Color.Black;
            return (Color)colorType.ConvertFromString(color);
        }

        /// <summary>
        /// Gives the picture box a fixed pixel size, docks it to the top of Panel2 and turns on
        /// vertical scrolling so a picture taller than the panel can be scrolled; the layout is
        /// then saved through MyForm.SaveView.
        /// </summary>
        public static void PictureSize(IAlgorRuntime runtime, int x, int y)
        {
            if (runtime.PictureBox == null)
            {
                MyPictureBox(runtime);
            }
            // Checked again because MyPictureBox may still leave no box, in which case nothing is
            // resized.
            if (runtime.PictureBox == null)
            {
                return;
            }
            runtime.PictureBox.Width = x;
            runtime.PictureBox.Height = y;
            runtime.PictureBox.Dock = DockStyle.Top;
            // A MyToolStrip sitting first in Panel2 is hidden so it does not take space above the
            // docked picture.
            if (runtime.ControlPanel.Panel2.Controls.Count > 0 && runtime.ControlPanel.Panel2.Controls[0] is Eden.Src.Gui.Controls.ToolStrip.MyToolStrip)
            {
                runtime.ControlPanel.Panel2.Controls[0].Visible = false;
            }
            runtime.ControlPanel.Panel2.AutoScroll = true;
            runtime.ControlPanel.Panel2.VerticalScroll.Visible = true;
            // The scroll range runs from 0 to the picture height; Maximum is set before Value so
            // the value 1 falls inside the range.
            runtime.ControlPanel.Panel2.VerticalScroll.Maximum = runtime.PictureBox.Height;
            runtime.ControlPanel.Panel2.VerticalScroll.Minimum = 0;
            runtime.ControlPanel.Panel2.VerticalScroll.Value = 1;
            runtime.ControlPanel.Panel2.VerticalScroll.LargeChange = 100;
            runtime.ControlPanel.Panel2.VerticalScroll.SmallChange = 20;
            runtime.ControlPanel.MyForm.SaveView(runtime.ControlPanel.Name, runtime.ControlPanel);
        }

        /// <summary>
        /// Records a rectangle instead of drawing it: coordinates are turned from pixels into
        /// millimetres at 96 pixels per inch and written with the colour's RGB and the line width,
        /// giving "name;REC;x1;y1;x2;y2;R;G;B;width;".
        /// </summary>
        public static void DrawRectangleR(IAlgorRuntime runtime, string color,int width, int x1, int y1, int x2, int y2)
        {
            var sb = new StringBuilder(runtime.AName + ";REC;");
            // 25.4 mm per inch divided by 96 pixels per inch, e.g. x1 = 96 gives 25.4 and x1 = 48
            // gives 12.7.
            float xmm = (((float)x1 / (float)96) * 25.4F);
            float ymm = (((float)y1 / (float)96) * 25.4F);
            float xmm1 = (((float)x2 / (float)96) * 25.4F);
            float ymm2 = (((float)y2 / (float)96) * 25.4F);
            sb.Append(xmm.ToString() + ";");
            sb.Append(ymm.ToString() + ";");
            sb.Append(xmm1.ToString() + ";");
            sb.Append(ymm2.ToString() + ";");
            var x = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color) ?? Color.Empty);
            sb.Append(x.R.ToString() + ";");
            sb.Append(x.G.ToString() + ";");
            sb.Append(x.B.ToString() + ";");          
            sb.Append(width.ToString() + ";");
            runtime.MyImage.ListStronaR.Add(sb.ToString());
        }

        /// <summary>
        /// Queues a rectangle outline with the same layout as DrawLine (second corner in the size
        /// slots, pen width in Round) but Figure 2 and the "2_" name digit; does nothing without a
        /// picture box.
        /// </summary>
        public static void DrawRectangle(IAlgorRuntime runtime, string color, int width, int x1, int y1, int x2, int y2)
        {
            if (runtime.PictureBox == null)
            {
                return;
            }
            Color cl = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color) ?? Color.Empty);
            var pp = new PainterParams
            {
                Id = 0,
                RectPaint = new RectangleF(x1, y1, x2, y2),
                BackColor1 = cl,
                BackColor2 =  Color.Gray,
                TextLabel = "",
                FontText = DalvofenPar.EdenFont,
                ColorText = Brushes.Black,
                PointText = new PointF(x1, y1),
                TextOnTop = false,
                Round = width,
                NameBox = String.Format("{0}2_{1}_{2}_{3}_{4}", runtime.AName, x1, y1, x2, y2),
                IsNotNull = false,
                IsValid = true,
                IsBox = false,
                IsText = false,
                Visible = true,
                VarView = 0,
                Figure = 2,
                Angle = 0
            };
            runtime.PictureBox.AddPainterAlg(pp);
            runtime.RefreshPanel = true;
        }

        /// <summary>
        /// Removes every queued painter item from the box; a null box is ignored.
        /// </summary>
        public static void PainterParamsClear(MyPictureBox pictureBox)
        {
            if (pictureBox == null)
                return;
            pictureBox.PainterParams.Clear();
        }

        /// <summary>
        /// Finds the control named panelName below the MyTabPageAdv that contains owner and clears
        /// its box; nothing happens when that control is not a MyControlPanel or has no picture
        /// box.
        /// </summary>
        public static void PainterParamsClear(object owner, string panelName)
        {
            var topControl = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            var bottomControl = DalvofenBuilder.FindBottomControl(topControl, panelName);
            var panel = bottomControl as MyControlPanel;
            if (panel != null)
                PainterParamsClear(panel.PictureBox);
        }

        /// <summary>
        /// Draws on another panel found by name under the same tab page, while still using this
        /// runtime's name and raising this runtime's RefreshPanel flag through DrawLine rather than
        /// the target panel's.
        /// </summary>
        public static void DrawLinePanel(IAlgorRuntime runtime, string panelName, string color, int width, int x1, int y1, int x2, int y2)
        {
            var topControl = DalvofenBuilder.FindTopControl(runtime.Owner, typeof(MyTabPageAdv));
            var bottomControl = DalvofenBuilder.FindBottomControl(topControl, panelName);
            var panel = bottomControl as MyControlPanel;
            if (panel == null)
                return;
            if (panel.PictureBox != null)
                DrawLine(panel.PictureBox, runtime, runtime.AName, color, width, x1, y1, x2, y2);
        }

        /// <summary>
        /// Records text instead of drawing it, as
        /// "name;STR;text;fontname;size;style;R;G;B;xmm;ymm;0;" with "1;" appended for right
        /// alignment. The font comes from the array variable named tfont and must hold name, size
        /// and style; when it is missing the method returns and no record is added.
        /// </summary>
        public static void DrawStringR(IAlgorRuntime runtime, string ss, string tfont, string color, int x, int y, int  align = 0)
        {
            string s = ss ?? string.Empty;
            var sb = new StringBuilder(runtime.AName + ";STR;");
            sb.Append(s + ";");
            dynamic[] font = runtime.GetArrayVariableValue(tfont) as object[];

            if (font == null)
            {
                return;
            }

            sb.Append(font[0].ToString() + ";");
            sb.Append(font[1].ToString() + ";");
            sb.Append(font[2].ToString() + ";");

            var cl = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color) ?? Color.Empty);
            sb.Append(cl.R.ToString() + ";");
            sb.Append(cl.G.ToString() + ";");
            sb.Append(cl.B.ToString() + ";");

            FontStyle fs;

            switch ((int)font[2])
            {
                case 1:
                    fs = FontStyle.Bold;
                    break;
                case 2:
                    fs = FontStyle.Italic;
                    break;
                case 4:
                    fs = FontStyle.Underline;
                    break;
                case 8:
                    fs = FontStyle.Strikeout;
                    break;
                default:
                    fs = FontStyle.Regular;
                    break;
            }
            var fonta = new Font(font[0].ToString(), (int)font[1], fs);
            fonta.Dispose();

            // Same pixel-to-millimetre conversion at 96 pixels per inch as DrawRectangleR.
            float xmm = (((float)x / (float)96) * 25.4F);
            float ymm = (((float)y / (float)96) * 25.4F);
            s = s.Trim();
            sb.Append(xmm.ToString() + ";");
            sb.Append(ymm.ToString() + ";");

            sb.Append("0;");

            if (align == 1)
            {
                sb.Append("1;");
            }
            runtime.MyImage.ListStronaR.Add(sb.ToString());
        }

        /// <summary>
        /// Shows a photo named after the current row's "imie" and "nazwisko" cells, taken from the
        /// panel's folder. A child PictureBox called "pictureBox" is created once inside the
        /// panel's picture box and reused on later rows.
        /// </summary>
        public static void ShowImageKadry(MyControlPanel controlPanel)
        {
            PictureBox pb;
            Control timg = controlPanel.PictureBox.Controls["pictureBox"];
            if (timg == null)
            {
                pb = new PictureBox
                {
                    Name = "pictureBox",
                    Location = new Point(32, 20),
                    Size = new Size(236, 210),
                    BackColor = Color.Transparent,
                    SizeMode = PictureBoxSizeMode.Zoom,
                    // The photo is a local file read as it is set: an asynchronous load still running when
                    // the next row sets its own fails under Mono (one download at a time).
                    WaitOnLoad = true
                };
                controlPanel.PictureBox.Controls.Add(pb);
            }
            else
            {
                pb = (PictureBox)timg;
            }

            var path = FolderController.GetPathFromControlPanel(controlPanel);

            var imie = controlPanel.ControlPanelController.GetCellValue("imie");
            var nazwisko = controlPanel.ControlPanelController.GetCellValue("nazwisko");
 
            // If either cell is missing the method returns without touching the image, so the
            // previous row's photo stays visible.
            if (imie == null || nazwisko == null)
            {
                return;
            }

            // For cells "A" and "B" this looks for "A B.jpg" inside the folder.
            string path1 = System.IO.Path.Combine(path, imie + " " + nazwisko + ".jpg");

            if (System.IO.File.Exists(path1))
            {
                pb.ImageLocation = path1;
                // When a photo exists the box is moved and resized, overriding the bounds it was
                // created with.
                pb.Location = new Point(640,60);
                pb.Size = new Size(192, 132);
                pb.BackColor = Color.Transparent;
                pb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                // A missing file clears the image so no earlier photo lingers.
                pb.ImageLocation = "";
            }
        }

        /// <summary>
        /// Shows a photo for the current row: the folder is read from the cell named by pathFolder
        /// and the file name from the "nr_klient" cell plus ".JPG". The image is cleared whenever
        /// either cell is null or the file does not exist, and the box keeps the bounds it was
        /// created with.
        /// </summary>
        public static void ShowImageW(MyControlPanel controlPanel, string pathFolder)
        {
            PictureBox pb = null;
            Control timg = controlPanel.PictureBox.Controls["pictureBox"];
            if (timg == null)
            {
                pb = new PictureBox
                {
                    Name = "pictureBox",
                    Location = new Point(32, 20),
                    Size = new Size(236, 210),
                    BackColor = Color.Transparent,
                    SizeMode = PictureBoxSizeMode.Zoom
                };
                controlPanel.PictureBox.Controls.Add(pb);
            }
            else
            {
                pb = (PictureBox)timg;
            }

            var folder = controlPanel.ControlPanelController.GetCellValue(pathFolder);
            var nr_klient = controlPanel.ControlPanelController.GetCellValue("nr_klient");
            if (folder != null && nr_klient != null)
            {
                string path = folder.ToString();
                string name = nr_klient.ToString();
                string path1 = System.IO.Path.Combine(path, name + ".JPG");
                if (System.IO.File.Exists(path1))
                {
                    pb.ImageLocation = path1;
                }
                else
                {
                    pb.ImageLocation = "";
                }
            }
            else
            {
                pb.ImageLocation = "";
            }
        }

        
        /// <summary>
        /// Queues text on the special master panel's picture box instead of this runtime's own box,
        /// and raises the refresh flag of that panel's algorithm.
        /// </summary>
        public static void DrawStringMaster(IAlgorRuntime runtime, string s, string tfont, string color, int x, int y, int align, int angle = 0)
        {
            var pbMaster = runtime.ControlPanel.SpecMasterPanel.PictureBox;
            var a = x;
            var b = y;
            dynamic[] font = runtime.GetArrayVariableValue(tfont);
            if (font == null)
            {
                return;
            }
            FontStyle fs;

            // Style codes 1, 2, 4 and 8 select Bold, Italic, Underline and Strikeout; any other
            // value, including combinations such as 3, gives Regular.
            switch ((int)font[2])
            {
                case 1:
                    fs = FontStyle.Bold;
                    break;
                case 2:
                    fs = FontStyle.Italic;
                    break;
                case 4:
                    fs = FontStyle.Underline;
                    break;
                case 8:
                    fs = FontStyle.Strikeout;
                    break;
                default:
                    fs = FontStyle.Regular;
                    break;
            }
            var fonta = new Font(font[0].ToString(), (int)font[1], fs);
            var cl = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color) ?? Color.Empty);
            SolidBrush hb = new SolidBrush(Color.FromArgb(255, cl));
            s = s.Trim();
            //align
            var xx = x;
            // Right alignment is done here by measuring the trimmed text with the master box's
            // graphics and moving the start left by its width, e.g. x = 500 with a 120-pixel-wide
            // text starts at 380.
            if (align == 1)
            {
                using (var g = pbMaster.CreateGraphics())
                {
                    Size size = TextRenderer.MeasureText(g, s, fonta);
                    xx = xx - (size.Width);
                }
            }
            var pp = new PainterParams
            {
                Id = 0,
                TextLabel = s,
                FontText = fonta,
                ColorText = hb,
                PointText = new PointF(xx, y),
                TextOnTop = false,
                Round = 1,
                NameBox = runtime.AName + "0_" + a + "_" + b,
                IsNotNull = false,
                IsValid = true,
                IsBox = false,
                IsText = true,
                Visible = true,
                VarView = 0,
                Figure = 0,
                Angle = angle
            };
            runtime.ControlPanel.SpecMasterPanel.PictureBox.AddPainterAlg(pp);
            runtime.ControlPanel.SpecMasterPanel.ControlPanelController.Algor.RefreshPanel = true;
        }
        
        /// <summary>
        /// Same as DrawStringMaster but targets the panel named panelName under the tab page that
        /// holds this runtime's ControlPanel, and returns early when that panel or the font array
        /// is missing.
        /// </summary>
        public static void DrawStringPanel(IAlgorRuntime runtime, string panelName, string s, string tfont, string color, int x, int y, int align, int angle=0)
        {
            var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(runtime.ControlPanel, typeof(MyTabPageAdv)), panelName) as MyControlPanel;
            if (panel == null)
            {
                return;
            }
            var a = x;
            var b = y;
            dynamic[] font = runtime.GetArrayVariableValue(tfont);
            if (font == null)
            {
                return;
            }
            FontStyle fs;

            switch ((int)font[2])
            {
                case 1:
                    fs = FontStyle.Bold;
                    break;
                case 2:
                    fs = FontStyle.Italic;
                    break;
                case 4:
                    fs = FontStyle.Underline;
                    break;
                case 8:
                    fs = FontStyle.Strikeout;
                    break;
                default:
                    fs = FontStyle.Regular;
                    break;
            }
            var fonta = new Font(font[0].ToString(), (int)font[1], fs);
            var cl = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(color) ?? Color.Empty);
            SolidBrush hb = new SolidBrush(Color.FromArgb(255, cl));
            s = s.Trim();
            //align
            var xx = x;
            // Right alignment is measured on the target panel's graphics so the shift matches the
            // box the text is drawn on.
            if (align == 1)
            {
                using (var g = panel.PictureBox.CreateGraphics())
                {
                    Size size = TextRenderer.MeasureText(g, s, fonta);
                    xx = xx - (size.Width);
                }
            }
            var pp = new PainterParams
            {
                Id = 0,
                TextLabel = s,
                FontText = fonta,
                ColorText = hb,
                PointText = new PointF(xx, y),
                TextOnTop = false,
                Round = 1,
                NameBox = runtime.AName + "0_" + a + "_" + b,
                IsNotNull = false,
                IsValid = true,
                IsBox = false,
                IsText = true,
                Visible = true,
                VarView = 0,
                Figure = 0,
                Angle = angle
            };
            panel.PictureBox.AddPainterAlg(pp);
            // The target panel's algorithm gets the refresh flag, not the calling runtime.
            panel.ControlPanelController.Algor.RefreshPanel = true;
        }
    }
}
