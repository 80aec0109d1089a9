/*
 * Defines the filter and option controls for this report's parameter form. A99 first sets the
 * shared fields (sizes, colours, empty comparison defaults), then passes them to a run of WARS
 * calls, one per control, which differ only in control type, names, visibility, label and
 * sometimes the comparison arguments. Some controls and defaults depend on the value of idfirm.
 * ComboRokMc(true) is called last, after every WARS call.
 */
using System.Runtime.Remoting.Messaging;




namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : QualaTro.Algor.ReportBase
    {

        public void A99()
        {

            // These assignments feed the WARS calls below, so they must come before the first
            // call; most calls reuse them unchanged.
            choiceList = "";
            dropDownStyle = (0);
            maskEdit = "";
            // widocznosc = 3 reaches only the konto, wariant and maska controls; every other call
            // passes a literal 1 in that position.
            widocznosc = (3);
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";

            maxLength = 1000;
            numLength = 10;
            dotLength = (0);
            // Colours are "R;G;B" strings, here black text on two light background shades used by
            // gradientStyle.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = (0);
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The names are passed as literals ("konto", "s.konto", "konto"), so the varName "kon"
            // and parName "kkk" set above are not what this call receives.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Both cumulation fields pass empty field and parameter names and an empty oper, so no
            // source field is named for them.
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p31", "", "", 1, "Kumulacja  I stopień", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p32", "", "", 1, "Kumulacja II stopień", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "",1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The ComboBox choices come from this query rather than choiceList: two rows (value,
            // label) sorted by label, so 'R' ("Rozliczeniowe") is listed before 'W' ("Wynikowe").
            string ss = "Select 'R' as v, 'Rozliczeniowe' as k union Select 'W' as v, 'Wynikowe' as k order by k";
            WARS(this, "ComboBox", maxLength, numLength, dotLength, ss, dropDownStyle, maskEdit, "roz_wyn", "roz_wyn", "roz_wyn", 1, "Grupa kont ( Rozliczeniowe, Wynikowe)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_name", "", "",1, "Skrócić nazwy kont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Unlike most checkboxes, this one passes "=" and 1 instead of the shared empty oper
            // and equal; druk_full below passes "=" and 0.
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "salda_zero", "", "", 1, "Drukować konta z saldem=0", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obroty_zero", "", "", 1, "Drukować konta z obrotami=0", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dru", "", "", 1, "Drukować opis w jednej linii", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_full", "", "", 1, "Przenosić sumy do excela", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wariant", "", "", widocznosc, "Wariant : Kumulacje kont (Administracja)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The mask is free text; the label's example uses # and dots to mark positions.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "maska", "", "", widocznosc, "Maska kumulacji konta np. ####..........##", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            // wersjad is true for every client, but only the DALROZA block below adds a "wersjad"
            // control.
            wersjad = true;

            // Extra options are added only for the installation whose idfirm is "DALROZA"; c5 and
            // c6 are cleared first.
            if (idfirm=="DALROZA")
            {
                c5 = "";
                c6 = "";
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_kor", "", "", 1, "Uwzględnić BZ v.1", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "finan", "", "", 1, "Finansowanie K,U,G,P, oraz 1..5 np. U3", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersjad", "", "", 1, "Drukować dane +Bufor", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            }
            // lp_mc keeps 1 for every client; only "WELBELOR" gets a field to change it.
            lp_mc = (1);
            // This is the only place lp_mc gets a control, and it uses the Currency type for the
            // value set just above.
            if (idfirm == "WELBELOR") WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lp_mc", "", "", 1, "Obroty od m-ca ... ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Runs after all controls are registered, so whatever it adds comes after them.
            ComboRokMc(true);

        }


    }

}
