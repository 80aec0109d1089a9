/*
 * Defines a report's input combo boxes and loads company header data: A99 sets shared base fields,
 * passes them to two WARS calls, then calls ComboRokMc; A90 reads from iksys.v_firma through query
 * slot 0 into TFirma.
 */
namespace QualaTro.Algor.Koszty.Cynorio
{
    using QualaTro.Algor;

    public partial class WYNF1VIN : ReportBase
    {
        // Métodos
        public void A99()
        {
            // Both WARS calls below read these base fields as arguments, so they must be set
            // before those calls.
            base.choiceList = "";
            base.dropDownStyle = 0;
            base.maskEdit = "";
            base.widocznosc = 3;
            base.varName = "kon";
            base.fieldName = "s.konto";
            base.parName = "kkk";
            base.maxLength = 10;
            base.numLength = 10;
            base.dotLength = 0;
            base.foreColor = "0;0;0";
            base.backColor1 = "230;232;222";
            base.backColor2 = "237;235;224";
            base.gradientStyle = 0;
            base.oper = "";
            base.equal = "";
            base.lessThen = "";
            base.greaterThen = "";
            // The choice query returns one row, so this combo offers only 'T'.
            WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "SELECT 'T' AS v,'T' as k", 1, base.maskEdit, "azeromc", "zeromc", "bzeromc", 1, "Druk kalkulacje wystepujące w bm", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            // Offers 'N' and 'M'; "M" goes where the first call passes base.equal.
            WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select 'N' as k, 'N' as v union select 'M' as k, 'M' as v ", 1, base.maskEdit, "arodz", "", "", 1, "Rodzaj kalkulacji M - miesięcnie, N - narastająco ", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "M", base.lessThen, base.greaterThen);
            base.ComboRokMc(true);
        }

        public void A90()
        {
            // Command, open and read all use slot 0, so these steps must run in this order.
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            base.SqlOpenQuery(0, null);
            base.TFirma = (object[])base.ReadSelect(0);
        }
    }
}
