/*
 * Looks up an account name for the report header, registers the report's input controls, and sets
 * page layout for a cost report class split across partial files. A99 fills shared fields with
 * defaults and then passes them into each WARS call, so the order of the assignments and the calls
 * matters.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    /// <summary>
    ///  Raport kosztow wg definicji z ks_rap_def
    /// </summary>
    public partial class RAPKOSZM : ReportBase
    {
        public void A10()
        {
            // The casts match the SQL function's argument types, and its third argument is fixed
            // at 0.
            SqlSetCommand(" select modulf1.nazwa_konta(:kon::character varying,:rok::smallint,0::smallint) as x ", 0);
            SqlAddParameter("kon", kon);
            SqlAddParameter("rok", rok);
            // The query is opened in slot 5, and ReadSelect must read the same slot.
            SqlOpenQuery(5, null);
            TNaz = ReadSelect(5);
        }

        public void A99()
        {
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
            // The list shows only definitions whose ident starts with K and whose nrkop is null,
            // sorted by ident.
            WARS("ComboBox", maxLength, numLength, dotLength, "SELECT ident as v,tytul as k FROM ks_rap_def WHERE ident~'^K' and nrkop is null ORDER BY ident", dropDownStyle, "C", "ident", "", "", 1, "Wybierz raport", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zlece", "zlece", "zlece", widocznosc, "Konto,zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Each checkbox passes "0" in the position where other calls pass the shared equal
            // field.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_kontrakt1", "", "", 1, "Drukować kwoty narastające z poprzednich lat ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_kontrakt2", "", "", 1, "Drukować wszystkie kontrakty z poprzednich lat ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            ComboRokMc(true);
        }

        public override void Init()
        {
            base.Rozmiar(0, 0);
            base.Orientacja(true);
            base.Podajnik(1);
            base.Skala(98, 98);
        }
    }
}
