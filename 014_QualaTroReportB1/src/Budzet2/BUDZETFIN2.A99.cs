/*
 * Builds the list of filter and grouping controls for the BUDZETFIN2 report by calling WARS once
 * per control, in the order the controls are declared. The layout and colour fields set at the
 * start of A99 are passed to every WARS call, so they act as shared defaults. Most ComboBoxes get
 * their choices from an SQL text that reads one dictionary out of firma_slownik_poz, selected by a
 * code in firma_slownik. Two grouping combos share a fixed list of column identifiers, and
 * ComboRokMc(true) runs only after all WARS calls.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase
    {
        /// <summary>
        /// Sets the shared defaults first and then registers the controls. The field values at the
        /// time of each WARS call are what that call receives, so a default changed after a call
        /// does not reach the controls already registered.
        /// </summary>
        public void A99()
        {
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
            // Colours are "R;G;B" strings. This one is black, and backColor1 and backColor2 below
            // are two light tones used with gradientStyle 0.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // The six plain TextBoxes carry labels numbered 1 to 6 in call order. Their names do
            // not follow that order: sub3, sub4, sub5, sub1, sub2 and then sub8.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub3", "sub3", "sub3", 1, "1. Inspektorat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub4", "sub4", "sub4", 1, "2. Obiekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub5", "sub5", "sub5", 1, "3. Temat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub1", "sub1", "sub1", 1, "4. Działalność", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "sub2", "sub2", 1, "5. Paragraf", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub8", "sub8", "sub8", 1, "6. Działanie", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each dictionary query returns v as the code and k as the code, two spaces and the
            // description. For example, kods 'A1' with opis 'Opis' gives v='A1' and k='A1  Opis'.
            // Rows are ordered by code, and the dictionary is picked by sg.kods, here 'BTGRUPA'.
            sel_grupa = " select sp.kods as v, sp.kods||'  '||sp.opis as k  from firma_slownik_poz  sp  left join firma_slownik sg on sp.id_firma_slownik=sg.id  where sg.kods='BTGRUPA' order by sp.kods ";
            // ComboBoxes pass the SQL text where TextBoxes pass choiceList, and pass "C" in place
            // of maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, "C", "grupa", "grupa", "grupa", 1, "Grupa", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each "_w" TextBox shares its second name argument with the ComboBox before it, here
            // "grupa", while its first and third names carry the "_w" suffix. The labels describe
            // it as the entry for several values of the same field.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa_w", "grupa", "grupa_w", 1, "Grupa - opcja dla wielu grup", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            sel_rodzk = " select sp.kods as v, sp.kods||'  '||sp.opis as k  from firma_slownik_poz  sp  left join firma_slownik sg on sp.id_firma_slownik=sg.id  where sg.kods='BTRODZK' order by sp.kods ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodzk, dropDownStyle, "C", "rodzk", "rodzk", "rodzk", 1, "Rodzaj kosztu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rodzk_w", "rodzk", "rodzk_w", 1, "Rodzaj kosztu - opcja dla wielu rodzajów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            sel_rodzf = " select sp.kods as v, sp.kods||'  '||sp.opis as k  from firma_slownik_poz  sp  left join firma_slownik sg on sp.id_firma_slownik=sg.id  where sg.kods='BTRODZF' order by sp.kods ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodzf, dropDownStyle, "C", "rodzf", "rodzf", "rodzf", 1, "Rodzaj finansowania", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rodzf_w", "rodzf", "rodzf_w", 1, "Rodzaj finansowania - opcja dla wielu rodzajów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            sel_obiekt = " select sp.kods as v, sp.kods||'  '||sp.opis as k  from firma_slownik_poz  sp  left join firma_slownik sg on sp.id_firma_slownik=sg.id  where sg.kods='BOBIEKTY' order by sp.kods ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_obiekt, dropDownStyle, "C", "obiekt_nazwa", "obiekt_nazwa", "obiekt_nazwa", 1, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obiekt_nazwa_w", "obiekt_nazwa", "obiekt_nazwa_w", 1, "Obiekt - opcja dla wielu obiektów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            sel_inspe = " select sp.kods as v, sp.kods||'  '||sp.opis as k  from firma_slownik_poz  sp  left join firma_slownik sg on sp.id_firma_slownik=sg.id  where sg.kods='BTINSPEKT' order by sp.kods ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_inspe, dropDownStyle, "C", "inspektorat", "inspektorat", "inspektorat", 1, "Inspektorat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "inspektorat_w", "inspektorat", "inspektorat_w", 1, "Inspektorat - opcja dla wielu inspektoratów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obiekt_ksiegowy", "obiekt_ksiegowy", "obiekt_ksegowy", 1, "Obiekt księgowy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Unlike the firma_slownik queries, this one uses opis for both k and v. The value
            // chosen is therefore the description text itself, ordered by that text.
            sel_wojew = "select opis as k,opis as v from iksys.sl_literalny where kods='WOJEWODZTWO' order by k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_wojew, dropDownStyle, "C", "wojewodztwo", "wojewodztwo", "wojewodztwo", 1, "Wojewodztwo", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wojewodztwo_w", "wojewodztwo", "wojewodztwo_w", 1, "Wojewodztwo - opcja dla wielu województw", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Powiat and gmina have no dictionary query, so they are only free-text TextBoxes with
            // no paired "_w" field.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "powiat", "powiat", "powiat", 1, "Powiat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gmina", "gmina", "gmina", 1, "Gmina", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Fixed list of twelve grouping choices built with UNION. Each v is a column
            // identifier and each k is a label. The labels use two-digit numbers so that "order by
            // k" keeps the numeric order: without the leading zero, '10. Powiat' would sort before
            // '2. ...'.
            string sel = @"
            select 'sub3' as v, '01. Inspektorat' as k
            union
            select 'nr_obiekt' as v, '02. Obiekt' as k
            union
            select 'sub5' as v, '03. Temat' as k
            union
            select 'sub1' as v, '04. Działalność' as k
            union
            select 'rodzk' as v, '05. Rodzaj kosztu' as k
            union
            select 'rodzf' as v, '06. Rodzaj finansowania' as k
            union
            select 'grupa' as v, '07. Grupa' as k
            union
            select 'obiekt_ksiegowy' as v, '08. Obiekt księgowy' as k
            union
            select 'wojewodztwo' as v, '09. Województwo' as k
            union
            select 'powiat' as v, '10. Powiat' as k
            union
            select 'gmina' as v, '11. Gmina' as k
            union
            select 'sub2' as v, '12. Paragraf' as k
            order by k
                   ";
            // Both grouping combos use the same list and pass empty strings for the second and
            // third name arguments, unlike the filter controls.
            WARS("ComboBox", maxLength, numLength, dotLength, sel, dropDownStyle, "C", "s_g1", "", "", 1, "Grupowanie I", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, sel, dropDownStyle, "C", "s_g2", "", "", 1, "Grupowanie II", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Called once, after every WARS registration, with the argument true.
            ComboRokMc(true);
        }
    }
}
