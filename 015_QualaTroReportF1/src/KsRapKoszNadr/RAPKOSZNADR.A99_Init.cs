/*
 * Builds one combo-box input for the report, filled from a query on ks_rap_def, and sets the
 * report's page settings in Init. A99 writes shared fields first and then passes most of them to
 * WARS, so they must be set before that call.
 */
using System.Linq;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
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
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";

            // Each row gives v as ident and k as ident, a space and the title, with coalesce
            // turning a null title into empty; ident "R1" with no title shows as "R1 ".
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, 
                "select ident as  v, ident||' '||coalesce(tytul,'') as k from ks_rap_def order by ident", 
                this.dropDownStyle, this.maskEdit, "ident", 
                "ident", "ident", 1, 
                "Identyfikator raportu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.ComboRokMc(true);
        }
        public override void Init()
        {
            this.Rozmiar(0, 0);
            this.Orientacja(false);
            this.Podajnik(1);
            this.Skala(100, 100);
        }

    }
}
