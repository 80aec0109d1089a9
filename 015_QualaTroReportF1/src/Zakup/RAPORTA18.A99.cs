/*
 * Defines the filter fields for this report in one method, A99. It first assigns shared inherited
 * settings: control style, lengths, colours and comparison strings. It then calls WARS once per
 * field, passing those settings along with the field's own values. Each call gives a control kind
 * ("ComboBox" or "TextBox"), a SQL query or empty choice list, names with "a"/"b" prefixes, a
 * column expression and a label. The year and month helpers run last.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : ReportBase
    {
        /// <summary>
        /// Declared with new, so it hides the base member of the same name: a call made through a
        /// ReportBase reference runs the base version, not this one.
        /// </summary>
        public new void A99()
        {
            // Every WARS call below reads these fields as arguments, so they must be assigned
            // first. Changing one here changes every field registered in this method.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            maxLength = 100;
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
            // Joins the dictionary header with code KATPRIOR to its entries. Each row carries the
            // entry code as v and "code - description" as k and o. The coalesce keeps the text
            // non-null when opis is null.
            sel_kontr_kat = "select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s\r\n            \t\t\t\tleft join firma_slownik_poz p on s.id=p.id_firma_slownik\r\n            \t\t\t\twhere s.kods='KATPRIOR' order by p.kods";
            // Returns each distinct variant for modul 'Z' as v, with coalesce turning a null
            // variant into an empty label k.
            String sel_ks_wariant_kont = "select distinct(wariant) as v, coalesce(wariant,'')  as k FROM ks_wariant_kont where modul='Z'";
            // Rows pair the register id (v) with "rejestr-nazwa" text (k), ordered by rejestr.
            // Rows whose rejestr is '???' are left out.
            sel_rej = "select id as v,rejestr||'-'||nazwa as k from ks_rejestry  where rejestr<>'???' order by  rejestr";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rej, dropDownStyle, maskEdit, "aid_ks_rejestry", "f.id_ks_rejestry", "bid_ks_rejestry", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "a_rejestr", "rej.rejestr", "b_rejestr", widocznosc, "Rejesty - kilka", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Unlike the other calls, this one passes "C" in the mask position instead of the
            // shared maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_ks_wariant_kont, dropDownStyle, "C", "awariant", "f.wariant", "bwariant", widocznosc, "Wydatki/Inwestycje", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The sub1–sub8 text boxes pass an empty string where the earlier calls pass a
            // "b"-prefixed name.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub1", "poz.sub1", "", widocznosc, "Paragraf/Zadanie Inwestycyjne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub2", "poz.sub2", "", widocznosc, "Rodzaj działalności/Komórka organizacyjna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub3", "poz.sub3", "", widocznosc, "Rodzaj kosztów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub4", "poz.sub4", "", widocznosc, "Numer inspektoratu/Rodz. nakł.", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub5", "poz.sub5", "", widocznosc, "Numer obiektu/Kod obiektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub6", "poz.sub6", "", widocznosc, "Numer tematu/Kod wykonawcy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub7", "poz.sub7", "", widocznosc, "Konto '4'/Rodz. wykon.", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "asub8", "poz.sub8", "", widocznosc, "Budżet zadaniowy - zadanie WWXYZZ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
