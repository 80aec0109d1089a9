/*
 * Sets up one report through three routines on the shared report instance. A15 starts a new page
 * and then sets x to 55. A99 fills instance fields such as maxLength and the colour strings, then
 * passes them to three WARS calls: two TextBox entries and one ComboBox entry. It ends with
 * ComboRok(true). Init overrides ReportBase: it registers Rtf entries under the keys "p00" and
 * "p01", sets size, margins and scale, and formats row "p01" with borders.
 */
namespace QualaTro.Report.H1.HrKarty
{
    using QualaTro.Algor;
    using System.Drawing;
    public partial class KARTZFRON: ReportBase
    {
        #region DELIVERED

        public void A15()
        {
            NowaStrona();
            // x is assigned after NowaStrona returns, so it ends at 55 whatever value NowaStrona
            // left in it.
            x = 55;
        }
        public void A99()
        {
            // These fields are read as arguments by the WARS calls below, so they must be assigned
            // first. They keep these values on the instance after A99 returns.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14;
            this.numLength = 10;
            this.dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            this.WARS("TextBox", maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, oper, equal, lessThen, greaterThen);
            // This call passes a literal "" for the operator argument. oper was just set to "", so
            // both TextBox calls receive the same value.
            this.WARS("TextBox", maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", equal, lessThen, greaterThen);
            // This call passes a query as the choice list in place of choiceList, and 1 for both
            // dropDownStyle and widocznosc. It also passes empty strings for the two field
            // arguments. The query yields two rows of columns v and k: 'N' with Nazwisko and 'E'
            // with Numer ewidencyjny.
            this.WARS("ComboBox", maxLength, this.numLength, this.dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, this.maskEdit, "sort", "", "", 1, "Sort danych", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            ComboRok(true);
        }
        public override void Init()
        {
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Label, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // "p01" mirrors the "p00" set in black. Its last two entries are identical
            // "Add.MM.yyyy" centred entries.
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Label, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "32X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "39X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(1, 100);
            // FormatRow and both border calls target only "p01". Init applies none of these row
            // settings to "p00".
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 5, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 4, 0, KnownColor.Black);
        }
        #endregion
    }
}
