#pragma warning disable 0168
#pragma warning restore 0169
namespace QualaTro.Report.F1.KsDokKasowe
{
    using System.Drawing;
    using QualaTro.Algor;
	
	public partial class SR01KP: ReportBase
	{
        public override void Init()
        {
            this.Rtf("p00", "4X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "18X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "22X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ### ###.##", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p01", "3X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "19X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "19X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p02", "3X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "19X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "19X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p03", "3X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "20Z", Fonts.CourierNew9, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "23Z", Fonts.CourierNew9, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "###### ### ##0.00", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Right | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Right | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p04", "3X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "17X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "17X", Fonts.Arial10Bold, 
                (Alignment)((int)(Alignment.Right | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ##0.00", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Right | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("n01", "8X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n01", "59Y", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("n02", "7X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "12X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "20X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Right | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n02", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("n03", "15X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "12X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "20X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n03", "14X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("n04", "105X", Fonts.Arial9, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("m01", "36X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "19X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.Top)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "17X", Fonts.Arial10, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("m02", "28X", Fonts.Arial11, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "38X", Fonts.Arial11, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("m03", "28X", Fonts.Arial11, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "37X", Fonts.Arial11Bold, 
                (Alignment)((int)(Alignment.Left)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("m04", "18X", Fonts.Arial11Bold, 
                (Alignment)((int)(Alignment.Left | Alignment.VCenter)), true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m04", "37X", Fonts.Arial11Bold, 
                (Alignment)((int)(Alignment.Left)), false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Skala(100, 100);
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p04", false);
            this.SeparatorBeforeFirstColumn("n01", false);
            this.SeparatorBeforeFirstColumn("n02", false);
            this.SeparatorBeforeFirstColumn("n03", false);
            this.SeparatorBeforeFirstColumn("n04", false);
            this.SeparatorBeforeFirstColumn("m01", false);
            this.SeparatorBeforeFirstColumn("m02", false);
            this.SeparatorBeforeFirstColumn("m03", false);
            this.SeparatorBeforeFirstColumn("m04", false);

            this.FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

            this.TopBorder("p01", 1, 5, 3, 2, KnownColor.Black);
            this.BottomBorder("p01", 1, 5, 3, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 1, 3, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 1, 3, 2, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p04", 3, 4, 0, 2, KnownColor.Black);
            this.BottomBorder("p04", 3, 4, 0, 2, 0, KnownColor.Black);
        }
	}
}
