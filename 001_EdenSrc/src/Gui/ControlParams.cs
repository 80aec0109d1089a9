/*
 * Holds the settings of one menu, toolbar or container control, read from a single row of a data
 * reader. The constructor copies the text fields and parses numeric ones with short.TryParse. It
 * also splits image_hkey into an image name and a hot key, and maps the class name to a numeric
 * Class code. Several button-like names share code 1. SetScale converts the layout fields through
 * LayoutHelper, and Bounds and HasValidArea describe the resulting rectangle.
 */
using System;
using System.Drawing;
using System.Data;
using Eden.Src.Utils;

namespace Eden.Src.Gui
{
    [Serializable]
    public class ControlParams
    {
        public ControlParams()
        {
        }

        /// <summary>
        /// The reader must expose every column read below; a DBNull value becomes an empty string
        /// through ToString.
        /// </summary>
        public ControlParams(string className, IDataReader dr)
        {
            this.ObjectName = dr["object_name"].ToString();
            this.ClassName = className;
            this.Opis = dr["opis"].ToString();
            this.Text = dr["tekst"].ToString();
            this.Click = dr["click"].ToString();
            this.ClickPar = dr["click_par"].ToString();
            this.VarCtrl = 0;
            short.TryParse(dr["var_ctrl"].ToString(), out this.VarCtrl);
            this.VarView = 0;
            short.TryParse(dr["var_view"].ToString(), out this.VarView);
            // "save,F5" gives Image "save" and HotKey "F5". "save" gives only the image, with
            // HotKey null. Three or more parts, such as "a,b,c", leave both null. An empty value
            // splits into one empty part, so Image becomes an empty string.
            string[] image_hkey = dr["image_hkey"].ToString().Split(',');
            switch (image_hkey.Length)
            {
                case 1:
                    this.Image = image_hkey[0];
                    this.HotKey = null;
                    break;
                case 2:
                    this.Image = image_hkey[0];
                    this.HotKey = image_hkey[1];
                    break;
                default:
                    this.Image = null;
                    this.HotKey = null;
                    break;
            }
            this.CbSelect = dr["cb_select"].ToString();
            // SplitterDistance has no preset value; TryParse leaves it at 0 when the text is
            // missing or invalid.
            short.TryParse(dr["splitter_distance"].ToString(), out this.SplitterDistance);
            this.Dock = dr["dock"].ToString();
            this.X = 0;
            short.TryParse(dr["x"].ToString(), out this.X);
            this.Y = 0;
            short.TryParse(dr["y"].ToString(), out this.Y);
            this.Width = 0;
            short.TryParse(dr["width"].ToString(), out this.Width);
            this.Height = 0;
            short.TryParse(dr["height"].ToString(), out this.Height);
            this.Hint = dr["hint"].ToString();
            // MenuItem, ToolButton, ToolDropDown and Button all map to 1. Unknown names map to 0.
            switch (className)
            {
                case "MenuItem":
                    this.Class = 1;
                    break;
                case "MenuSeparator":
                    this.Class = 2;
                    break;
                case "ToolStrip":
                    this.Class = 3;
                    break;
                case "ToolButton":
                    this.Class = 1;
                    break;
                case "ToolDropDown":
                    this.Class = 1;
                    break;
                case "ButtonPaint":
                    this.Class = 6;
                    break;
                case "Splitter":
                    this.Class = 8;
                    break;
                case "TabControl":
                    this.Class = 9;
                    break;
                case "TabPage":
                    this.Class = 10;
                    break;
                case "Printer":
                    this.Class = 11;
                    break;
                case "GridSelect":
                    this.Class = 12;
                    break;
                case "ToolCombo":
                    this.Class = 13;
                    break;
                case "Button":
                    this.Class = 1;
                    break;
                case "Panel":
                    this.Class = 14;
                    break;
                case "ToolText":
                    this.Class = 15;
                    break;
                case "ToolLabel":
                    this.Class = 16;
                    break;
                default:
                    this.Class = 0;
                    break;
            }
        }


        /// <summary>
        /// The constructor also assigns 6 for ButtonPaint, 11 to 16 for Printer through ToolLabel,
        /// and 0 for unknown names.
        /// </summary>
        public int Class;            //1:MenuItem, 2:MenuSpearator, 3:ToolStrip, 8:Spitter, 9:TabControl, 10:TabPage

        public string ObjectName;
        public string ClassName;
        public string Opis;
        public string Text;
        public string Click;
        public string ClickPar;
        public short VarCtrl;
        public short VarView;
        public string Image;
        public string HotKey;
        public string CbSelect;
        public short SplitterDistance;
        public string Dock;
        public short X;
        public short Y;
        public short Width;
        public short Height;
        public string Hint;

        /// <summary>
        /// Each call replaces the stored values, so calling it twice scales them twice.
        /// SplitterDistance is scaled as a height.
        /// </summary>
        public void SetScale()
        {
            //Overall Scale
            X = LayoutHelper.ScaleWidth(X);
            Y = LayoutHelper.ScaleHeight(Y);
            Width = LayoutHelper.ScaleWidth(Width);
            Height = LayoutHelper.ScaleHeight(Height);
            SplitterDistance = LayoutHelper.ScaleHeight(SplitterDistance);
        }

        /// <summary>
        /// Both sides must be strictly greater than 100.
        /// </summary>
        public bool HasValidArea()
        {
            return (Width > 100 && Height > 100);
        }

        public Rectangle Bounds
        {
            get
            {
                return new Rectangle(X, Y, Width, Height);
            }
        }
    }
}
