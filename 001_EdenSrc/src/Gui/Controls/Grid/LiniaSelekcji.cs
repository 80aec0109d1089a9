using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// One line of a report's selection (filter) grid, as a script's WARS call describes it and
    /// LiniaSelekcjiFactory checks it; MySelectionGrid shows it as one row.
    /// </summary>
    public class LiniaSelekcji
    {
        /// <summary>Class name of the value cell (MyTextBox, MyComboBox, ...), null when unknown.</summary>
        public string CellType { get; set; }
        public int MaxLength { get; set; }
        public int NumLength { get; set; }
        public int DotLength { get; set; }
        /// <summary>Query ("select v, k ...") that fills a combo box cell.</summary>
        public string ChoiceList { get; set; }
        public GridDropDownStyle DropDownStyle { get; set; }
        public string MaskEdit { get; set; }
        /// <summary>Name of the script variable that gets the value.</summary>
        public string VarName { get; set; }
        /// <summary>Column that the WHERE condition compares; empty for a variable-only line.</summary>
        public string FieldName { get; set; }
        public string ParName { get; set; }
        public WidocznoscType Widocznosc { get; set; } = WidocznoscType.Wszystko;
        /// <summary>Caption of the line.</summary>
        public string Tytul { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle GradientStyle { get; set; }
        /// <summary>Operator shown first ("=", "~*^", "&lt;=&gt;", ...).</summary>
        public string Oper { get; set; }
        /// <summary>Value shown first; "a|b" for the between operator.</summary>
        public object Equal { get; set; }
        public object LessThen { get; set; }
        public object GreaterThen { get; set; }
        /// <summary>Operators offered for the line, separated by commas or semicolons; empty for those of Widocznosc.</summary>
        public string AvailableOperators { get; set; }
    }
}
