/*
 * Sets up this report's parameter input and startup settings: A02 zeroes x, A99 fills the shared
 * field-description values, passes them to WARS for a ComboBox fed by an SQL query and then calls
 * ComboRokMc, and Init passes fixed values to Rozmiar, Orientacja, Podajnik and Skala.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
        public void A02()
        {
            x = 0;
        }

        public void A99()
        {
            // In the combo query below, each value is ident and each label is ident plus a space
            // and tytul, with coalesce turning a null tytul into an empty string so the label
            // still shows the ident.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
                                                // Combo
            WARS("ComboBox", maxLength, numLength, dotLength, "select ident as  v, ident||' '||coalesce(tytul,'') as k from ks_rap_def order by ident",
                    dropDownStyle, maskEdit, "ident", "ident", "ident", 1, "Identyfikator raportu",
                    foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
                );
            ComboRokMc(true);
        }

        public override void Init()
        {
            Rozmiar(0, 0);
            Orientacja(false);
            Podajnik(1);
            Skala(100, 100);
        }
    }
}
