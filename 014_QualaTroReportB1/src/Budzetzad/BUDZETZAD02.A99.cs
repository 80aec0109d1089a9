/*
 * Registers the filter inputs for a budget report by assigning shared instance fields and then
 * making a series of WARS calls, one per input. Each call passes a control kind ("TextBox",
 * "ComboBox" or "CheckBox"), the shared length, color and comparison settings, an input name, a
 * column expression and a Polish label. For the five dictionary-backed combo boxes, a SQL query
 * kept in a sel_* field replaces the empty choiceList argument. ComboRokMc(true) runs last, after
 * every WARS call.
 */
namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD02: QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Each shared field below is assigned before the first WARS call because the calls read
        /// their current values. Changing one of them here changes every input registered after it,
        /// not just one.
        /// </summary>
        public void A99()
        {
            // choiceList, maskEdit, oper, equal, lessThen and greaterThen start empty. Most calls
            // pass them through unchanged, so a value placed here would reach every plain text
            // box.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colors are given as three semicolon-separated numbers. The two background values,
            // 230;232;222 and 237;235;224, go to every call together with gradientStyle 0.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The version input is the only text box with its own operator string "~*^" and value
            // "1" in the oper and equal positions. The "::text" suffix is a PostgreSQL cast, so
            // the column expression compares as text.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersja", "o.wersja::text", "wersja", 1, "Wersja budżetu", foreColor, backColor1, backColor2, gradientStyle, "~*^", "1", lessThen, greaterThen);

            // cnn passes an empty column expression, so it is registered with a name and label but
            // no o.* column. Its label caps the count at 5.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "cnn", "", "cnn", 1, "Ilość analityk Par$:XX-Y-Z-WW (max=5)", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // sub1 through sub5 and sub8 all read columns of the alias "o". Each one differs only
            // in the name and label passed.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub1", "o.sub1", "sub1", 1, "1. Działalność", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "o.sub2", "sub2", 1, "1. Paragraf", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub3", "o.sub3", "sub3", 1, "3. Inspektorat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub4", "o.sub4", "sub4", 1, "4. Obiekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub5", "o.sub5", "sub5", 1, "5. Temat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub8", "o.sub8", "sub8", 1, "XX-Y-Z-WW Zadanie", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // This query lists the entries of one dictionary. It joins item rows to their
            // dictionary header and keeps only the rows whose header code is 'BTGRUPA'. Each row
            // yields v, the code, and k, the code followed by two spaces and the description,
            // sorted by code. The queries for rodzk, rodzf, obiekt_nazwa and inspektorat repeat
            // this shape with a different header code.
            sel_grupa =
            " select sp.kods as v, sp.kods||'  '||sp.opis as k " +
            " from firma_slownik_poz  sp " +
            " left join firma_slownik sg on sp.id_firma_slownik=sg.id " +
            " where sg.kods='BTGRUPA' " +
            " order by sp.kods ";

            // A combo box gets its query in the choiceList slot and "C" in the maskEdit slot. All
            // five dictionary combos follow this pattern.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, "C", "grupa", "grupa", "grupa", 1, "Grupa", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each combo box is followed by a "_w" text box that passes the same column
            // expression, here "grupa". Both inputs therefore target one column: one through a
            // list and one through free text labelled for many values.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa_w", "grupa", "grupa_w", 1, "Grupa - opcja dla wielu grup", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            sel_rodzk =
            " select sp.kods as v, sp.kods||'  '||sp.opis as k " +
            " from firma_slownik_poz  sp " +
            " left join firma_slownik sg on sp.id_firma_slownik=sg.id " +
            " where sg.kods='BTRODZK' " +
            " order by sp.kods ";

            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodzk, dropDownStyle, "C", "rodzk", "rodzk", "rodzk", 1, "Rodzaj kosztu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rodzk_w", "rodzk", "rodzk_w", 1, "Rodzaj kosztu - opcja dla wielu rodzajów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            sel_rodzf =
            " select sp.kods as v, sp.kods||'  '||sp.opis as k " +
            " from firma_slownik_poz  sp " +
            " left join firma_slownik sg on sp.id_firma_slownik=sg.id " +
            " where sg.kods='BTRODZF' " +
            " order by sp.kods ";

            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodzf, dropDownStyle, "C", "rodzf", "rodzf", "rodzf", 1, "Rodzaj finansowania", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rodzf_w", "rodzf", "rodzf_w", 1, "Rodzaj finansowania - opcja dla wielu rodzajów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            sel_obiekt =
            " select sp.kods as v, sp.kods||'  '||sp.opis as k " +
            " from firma_slownik_poz  sp " +
            " left join firma_slownik sg on sp.id_firma_slownik=sg.id " +
            " where sg.kods='BOBIEKTY' " +
            " order by sp.kods ";

            WARS("ComboBox", maxLength, numLength, dotLength, sel_obiekt, dropDownStyle, "C", "obiekt_nazwa", "obiekt_nazwa", "obiekt_nazwa", 1, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obiekt_nazwa_w", "obiekt_nazwa", "obiekt_nazwa_w", 1, "Obiekt - opcja dla wielu obiektów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            sel_inspe =
            " select sp.kods as v, sp.kods||'  '||sp.opis as k " +
            " from firma_slownik_poz  sp " +
            " left join firma_slownik sg on sp.id_firma_slownik=sg.id " +
            " where sg.kods='BTINSPEKT' " +
            " order by sp.kods ";

            WARS("ComboBox", maxLength, numLength, dotLength, sel_inspe, dropDownStyle, "C", "inspektorat", "inspektorat", "inspektorat", 1, "Inspektorat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "inspektorat_w", "inspektorat", "inspektorat_w", 1, "Inspektorat - opcja dla wielu inspektoratów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obiekt_ksiegowy", "obiekt_ksiegowy", "obiekt_ksegowy", 1, "Obiekt księgowy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The voivodeship list comes from iksys.sl_literalny instead of firma_slownik_poz. The
            // query returns opis as both k and v, so the stored value equals the displayed text.
            sel_wojew =
            "select opis as k,opis as v " +
            "from iksys.sl_literalny where kods='WOJEWODZTWO' " +
            "order by k";

            // The column aliases match the other lists: k and v, with k selected first here. The
            // query orders by k.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_wojew, dropDownStyle, "C", "wojewodztwo", "wojewodztwo", "wojewodztwo", 1, "Wojewodztwo", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wojewodztwo_w", "wojewodztwo", "wojewodztwo_w", 1, "Wojewodztwo - opcja dla wielu województw", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "powiat", "powiat", "powiat", 1, "Powiat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gmina", "gmina", "gmina", 1, "Gmina", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Each check box passes an empty column expression and field name, and "0" in the
            // position where the version input passes "1". The four check boxes differ only in
            // name and label.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_analwyk", "", "", 1, "Specyfikacja wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_analplan", "", "", 1, "Specyfikacja planu", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_proczaaw", "", "", 1, "Procent zaawansowania", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupuj_parag", "", "", 1, "Grupuj paragaf 4000", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);

            // This call comes after all the WARS calls above.
            ComboRokMc(true);
        }
    }

}
