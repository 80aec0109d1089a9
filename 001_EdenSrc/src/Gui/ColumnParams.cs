/*
 * Holds the layout, binding and validation settings of one panel column, read from a single row of
 * a data reader. The constructor turns the control class name into a numeric Class code and copies
 * each column of the row. Numeric fields are parsed with short.TryParse, and boolean fields with
 * Boolean.Parse. For Currency columns with VarCtrl above 100 that appear in the grid, it also
 * works out DataType, Prec and Scale from the Other text. After that, SetScale converts layout
 * sizes through LayoutHelper, and ToControlParams copies a subset of the fields into a
 * ControlParams object.
 */
using System;
using System.Data;
using System.Drawing;
using Eden.Src.Utils;

namespace Eden.Src.Gui
{
    [Serializable]
    public class ColumnParams
    {
        public ColumnParams()
        {
        }

        /// <summary>
        /// The reader must expose every column named below. Text columns go through ToString, so a
        /// DBNull value becomes an empty string. The boolean columns must hold text that
        /// Boolean.Parse accepts, such as True or False; an empty value throws a FormatException.
        /// </summary>
        public ColumnParams(string className, IDataReader dr)
        {
            // Unknown class names get Class 0. Calen, Caption and Box map to 81, 91 and 92, which
            // lie outside the 11 to 22 range of the other names.
            switch (className)
            {
                case "TextBox":
                    this.Class = 11;
                    break;
                case "MaskEdit":
                    this.Class = 12;
                    break;
                case "CheckBox":
                    this.Class = 13;
                    break;
                case "ComboBox":
                    this.Class = 14;
                    break;
                case "DateTimePicker":
                    this.Class = 15;
                    break;
                case "TimePicker":
                    this.Class = 16;
                    break;
                case "Kropki":
                    this.Class = 17;
                    break;
                case "Currency":
                    this.Class = 18;
                    break;
                case "LabelBox":
                    this.Class = 19;
                    break;
                case "LabelBind":
                    this.Class = 20;
                    break;
                case "Printer":
                    this.Class = 21;
                    break;
                case "GroupBox":
                    this.Class = 22;
                    break;
                case "Calen":
                    this.Class = 81;
                    break;
                case "Caption":
                    this.Class = 91;
                    break;
                case "Box":
                    this.Class = 92;
                    break;
                default:
                    this.Class = 0;
                    break;
            }
            this.GridEdit = dr["grid_edit"].ToString();
            this.Lp = 0;
            // short.TryParse writes 0 to its out field when the text is empty or not a valid
            // short, for example "abc" or "40000".
            short.TryParse(dr["lp"].ToString(), out this.Lp);
            this.MappingName = dr["mapping_name"].ToString();
            this.Tekst = dr["tekst"].ToString();
            this.ClassName = dr["class_name"].ToString();
            this.VarCtrl = 0;
            short.TryParse(dr["var_ctrl"].ToString(), out this.VarCtrl);
            this.VarView = 0;
            short.TryParse(dr["var_view"].ToString(), out this.VarView);
            this.TextOnTop = Boolean.Parse(dr["text_on_top"].ToString());
            this.X = 0;
            short.TryParse(dr["x"].ToString(), out this.X);
            this.Y = 0;
            short.TryParse(dr["y"].ToString(), out this.Y);
            this.Width = 0;
            short.TryParse(dr["width"].ToString(), out this.Width);
            this.Height = 0;
            short.TryParse(dr["height"].ToString(), out this.Height);
            this.UpperLower = dr["upper_lower"].ToString();
            this.CbSelect = dr["cb_select"].ToString();
            this.CbInit = dr["cb_init"].ToString();
            this.CbEditable = Boolean.Parse(dr["cb_editable"].ToString());
            this.Enabled = Boolean.Parse(dr["enabled"].ToString());
            this.ReadOnly = Boolean.Parse(dr["readonly"].ToString());
            this.Mask = dr["mask"].ToString();
            this.DefFun = dr["def_fun"].ToString();
            this.DefFunPar = dr["def_fun_par"].ToString();
            this.ValNotNull = Boolean.Parse(dr["val_not_null"].ToString());
            this.ValMinMax = dr["val_min_max"].ToString();
            this.ValRegex = dr["val_regex"].ToString();
            this.ValPg = dr["val_pg"].ToString();
            // ValUnique is filled from the val_alg column.
            this.ValUnique = dr["val_alg"].ToString();
            this.SpecFk = Boolean.Parse(dr["spec_fk"].ToString());
            this.SpecGrid = dr["spec_fk_grid"].ToString();
            this.KropkiX = 0;
            short.TryParse(dr["kropki_x"].ToString(), out this.KropkiX);
            this.KropkiY = 0;
            short.TryParse(dr["kropki_y"].ToString(), out this.KropkiY);
            this.KropkiWidth = 0;
            short.TryParse(dr["kropki_width"].ToString(), out this.KropkiWidth);
            this.KropkiHeight = 0;
            short.TryParse(dr["kropki_height"].ToString(), out this.KropkiHeight);
            this.KropkiDalvofen = dr["kropki_dalvofen"].ToString();
            this.CvAlgor = Boolean.Parse(dr["cv_algor"].ToString());
            this.LengthLabel = 160;
            short.TryParse(dr["length_label"].ToString(), out this.LengthLabel);
            this.PadingBox = 3;
            short.TryParse(dr["padding_box"].ToString(), out this.PadingBox);
            this.Other = dr["other"].ToString();
            this.Hint = dr["hint"].ToString();
            this.Formula = dr["formula"].ToString();
            // A Prec and Scale of -1 with a null DataType mean that no numeric type was derived;
            // only the Currency branch below replaces these values.
            this.Prec = -1;
            this.Scale = -1;
            this.DataType = null;
            this.CbFilter = dr["cb_filter"].ToString();
            this.InterName = dr["inter_name"].ToString();
            this.Tabpage = dr["tabpage"].ToString();
            // LpSelekcja has no preset value; TryParse leaves it at 0 when parsing fails.
            short.TryParse(dr["lp_selekcja"].ToString(), out this.LpSelekcja);
            this.ValType = 0;   //domyślna wartość, na wypadek gdyby kolumna nie zdążyła zaktulizować do najnowszej wersji
            short.TryParse(dr["val_type"].ToString(), out this.ValType);
            this.RefreshReceive = dr["refresh_receive"].ToString();
            this.Firma = dr["firma"].ToString();
            this.NotFirma = dr["not_firma"].ToString();

            // Only Currency columns with VarCtrl above 100 and GridEdit set to E, G or T get a
            // numeric type. All other columns keep DataType null and Prec and Scale at -1.
            if (this.VarCtrl > 100 && this.ClassName == "Currency")
            {
                if (this.GridEdit == "E" || this.GridEdit == "G" || this.GridEdit == "T")
                {
                    // Other holds precision and scale separated by a dot. For example, "10.2"
                    // gives decimal with Prec 10 and Scale 2. With "10." the second part is empty,
                    // so Scale becomes 0. With "10.2.5" only the first two parts are read.
                    if (this.Other.Contains("."))
                    {
                        this.DataType = "decimal";
                        short.TryParse(this.Other.Split('.')[0], out this.Prec);      //cyfry przed przecinkiem
                        short.TryParse(this.Other.Split('.')[1], out this.Scale);     //cyfry po przecinku
                    }
                    else
                    {
                        // Other has no dot, so Split returns the whole text. For example, "8"
                        // gives integer with Prec 8 and Scale 0.
                        this.DataType = "integer";
                        short.TryParse(this.Other.Split('.')[0], out this.Prec);
                        this.Scale = 0;

                        // A Prec below 1 covers empty, unparsable, zero or negative Other text,
                        // such as "" or "x". These all fall back to decimal with Prec 12 and Scale
                        // 2.
                        if (this.Prec < 1)
                        {
                            //Wartość domyślna, Other nie określa dokładności, musimy zatem określić samą sampą.
                            this.DataType = "decimal";
                            this.Prec = 12;
                            this.Scale = 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The constructor also assigns 18 to 22, 81, 91 and 92, and 0 for unknown names.
        /// </summary>
        public int Class;            //11:TextBox, 12:MaskEdit, 13:Checkbox, 14:ComboBox, 15:DateTimePicker, 16:TimePicker, 17:Kropki

        /// <summary>
        /// The Currency type derivation checks for the values E, G and T.
        /// </summary>
        public string GridEdit;      //Czy kolumna grida jest edytowalna
        public short Lp;
        public string MappingName;
        public string Tekst;
        public string ClassName;
        public short VarCtrl;
        public short VarView;
        public bool TextOnTop;
        public short X;
        public short Y;
        public short Width;
        public short Height;
        public string Hint;
        public string UpperLower;
        public string CbSelect;
        public string CbInit;
        public bool CbEditable;     //czy uzytkownik moze wpisywac?
        public bool Enabled;
        public bool ReadOnly;
        public string Mask;
        public string DefFun;
        public string DefFunPar;
        public bool ValNotNull;
        public string ValMinMax;
        public string ValRegex;
        public string ValPg;
        public string ValUnique;
        public bool SpecFk;
        public string SpecGrid;
        public short KropkiX;
        public short KropkiY;
        public short KropkiWidth;
        public short KropkiHeight;
        public string KropkiDalvofen;
        public bool CvAlgor;
        public short LengthLabel;
        public short PadingBox;
        public string Other;
        public short Prec;
        public short Scale;
        public string DataType;
        public string Formula;
        public string CbFilter;
        public string InterName;
        public string Tabpage;
        public short LpSelekcja;
        public short ValType;   //typ walidacji: 0-edit, 1-init groupy, 2 -inkrementuj edit, 3 - oblicz pozycje grupy
        public string RefreshReceive;
        public string Firma;
        public string NotFirma;

        /// <summary>
        /// Replaces each layout field with its LayoutHelper-scaled value: horizontal sizes through
        /// ScaleWidth and vertical ones through ScaleHeight. The Kropki area is not scaled here,
        /// and calling the method twice scales the values twice.
        /// </summary>
        public void SetScale()
        {
            //Overall Scale
            X = LayoutHelper.ScaleWidth(X);
            Y = LayoutHelper.ScaleHeight(Y);
            Width = LayoutHelper.ScaleWidth(Width);
            Height = LayoutHelper.ScaleHeight(Height);
            LengthLabel = LayoutHelper.ScaleWidth(LengthLabel);
            PadingBox = LayoutHelper.ScaleHeight(PadingBox);
        }

        /// <summary>
        /// Only a subset of fields is copied. Hint fills both HotKey and Opis, DefFun and DefFunPar
        /// become Click and ClickPar, and Image is an empty string. Class is copied unchanged, so
        /// it keeps this class's code meaning even though ControlParams numbers its classes
        /// differently.
        /// </summary>
        public ControlParams ToControlParams()
        {
            return new ControlParams
            {
                Class = Class,
                CbSelect = CbSelect,
                ObjectName = MappingName,
                Text = Tekst,
                Click = DefFun,
                ClickPar = DefFunPar,
                Image = "",
                HotKey = Hint,
                Opis = Hint,
                VarCtrl = VarCtrl,
                VarView = VarView
            };
        }

        /// <summary>
        /// Both sides must be strictly greater than 100; for example, a 100 by 300 area is not
        /// valid.
        /// </summary>
        public bool HasValidKropkiArea()
        {
            return (KropkiWidth > 100 && KropkiHeight > 100);
        }

        /// <summary>
        /// Built from the raw Kropki fields, which SetScale leaves untouched.
        /// </summary>
        public Rectangle KropkiBounds
        {
            get
            {
                return new Rectangle(KropkiX, KropkiY, KropkiWidth, KropkiHeight);
            }
        }
    }
}
