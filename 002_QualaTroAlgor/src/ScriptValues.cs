namespace QualaTro.Algor
{
    /// <summary>The engine's combo styles, as its comment on dropDownStyle gives them: 0 DropDown, 1 DropDownList.</summary>
    public static class ListDropDownStyle { public const int DropDown = 0, DropDownList = 1; }
    public static class MyDropDownStyle { public const int DropDown = ListDropDownStyle.DropDown; }

    /// <summary>widocznosc as the standard A99 blocks set it: 3, the field shown.</summary>
    public static class HiddenAttributeColumn { public const int Visible = 3; }

    /// <summary>The engine's gradient kinds (its comment on WARS): 0 Empty, 1 Horizontal.</summary>
    public static class gradientFill { public const int Empty = 0, Horizontal = 1; }
    public static class MyFillStyle { public const int HorizontalLinear = gradientFill.Horizontal; }

    /// <summary>Font style 1 (bold), as the other criteria lines pass it.</summary>
    public enum DrukFont { Uwypuklony = 1 }

    public static class Txt
    {
        /// <summary>A row's border (RowBorder), as the x01-x04 and p21/p22 templates pass it by position.</summary>
        public static class RowStyle
        {
            public const int None = (int)RowBorder.Brak, Row = (int)RowBorder.Podkreslony, Header = (int)RowBorder.Nadkreslony, Title = (int)RowBorder.ObieLinie;
        }
    }
}
