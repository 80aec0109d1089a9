/*
 * Builds the filter form for a fuel refuelling register printout. A99 first sets shared base-class
 * fields, which it then passes as arguments to every WARS call. It then builds the SQL strings
 * that feed the combo boxes. Next it registers each filter control through WARS, one call per
 * control, giving the control kind, lookup query, field names, label and a default. It finishes
 * with ComboRokMc and ComboRokMc2.
 */
namespace QualaTro.Report.M1.SprzetTransport2
{
    using QualaTro.Algor;

    /// <summary>
    /// SPRZET&amp;TRANSPORT: Rejestr - paliwo - wydruk tankowań
    /// </summary>
    public partial class SITPALIWOT : ReportBase
    {
        public void A99()
        {
            // These shared defaults must be set before any WARS call below reads them. Empty
            // choiceList and maskEdit, and dropDownStyle 0, are what most controls receive.
            choiceList = ""; dropDownStyle = 0; maskEdit = "";
            // The value 3 goes unchanged into the visibility position of every WARS call in this
            // method.
            widocznosc = 3;
            varName = "rej"; fieldName = "rej.rejestr"; parName = "naz";
            // Every control gets the same limits: 100 for maxLength, 10 for numLength, 0 for
            // dotLength.
            maxLength = 100; numLength = 10; dotLength = 0;
            // The colours are semicolon-separated strings. All three, plus gradientStyle 0, pass
            // unchanged to every call.
            foreColor = "0;0;0"; backColor1 = "230;232;222";
            backColor2 = "237;235;224"; gradientStyle = 0;
            //oper
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";



            // Returns four rows, values '1' to '4', sorted by v. The first WARS call passes
            // "Rejestry", the key of row '1', in its equal position.
            sel_order = "Select '1' as v, 'Rejestry' as k union " +
                "  select '2' as v, 'S i T' as k union " +
                "select '3' as v, 'Kierowca' as k union " +
                "select '4' as v, 'Dział' as k order by v";

            // Gives three columns: v is the id, k is nr_boczny, o is opis. It sorts on the k
            // column.
            sel_sit = "select id as v, nr_boczny as k,opis as o " +
                "from zallelor_slurz       order by k";
            // The second half keeps only people with nr_zlec and no nr_prac. So a person with both
            // numbers appears once, as 'Prac.' with nr_prac as key. Rows sort by the prefixed
            // name, not by number.
            sel_prac = "select id as v, nr_prac as k, " +
                "'Prac.'||nazwisko||' '||imie as o from ka_perso " +
                " where nr_prac is not null " +
                "union select id as v, nr_zlec as k, " +
                "'Zlec.'||nazwisko||' '||imie as o " +
                "from ka_perso  where nr_zlec is not null and nr_prac is null  " +
                "order by o";
            // Unlike the other lookups, this returns just v and k with no o column.
            sel_grupa = "select id as v, grupa     as k from zallelor_karty_grupy order by k";
            // Reads positions of the dictionary whose kods is PKPDZIAL. Because of the left join,
            // a header with no positions still yields one row with null v and k.
            sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            // Same shape as sel_dzial but reads the PKPGRUPA dictionary.
            sel_urz = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

            // uporządkowanie
            WARS("ComboBox", maxLength, numLength, dotLength, sel_order, 1, "C", "order", "", "", widocznosc, "Wybierz sort",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, "Rejestry", lessThen, greaterThen);

            // TextBox controls pass null in the mask position. Combo boxes pass maskEdit or "C"
            // there instead.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rodz_paliwa", "rodz_paliwa", "rodz_paliwa", widocznosc, "Rodzaj paliwa",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            // The same column name fills all three name positions.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "SiT",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            // The field names are prefixed with su., and id_zallelor_karty_grupy is given as the last
            // name argument. The same pattern appears on the next call.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su.grupa_dzial","id_zallelor_karty_grupy", widocznosc, "Dział",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle, "C", "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            // The last name argument is empty here, unlike the combo boxes, which repeat their id
            // column.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kd.zlepr_perso", "kd.zlepr_perso", "", widocznosc, "Pracownik/Zleceniobiorca",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // Fed by sel_prac, so values are ka_perso ids. It lists both employees and
            // contractors.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_prac, dropDownStyle, maskEdit, "id_ka_perso", "id_ka_perso", "id_ka_perso", widocznosc, "Nr operatora (pracownka/zleceniobiorca)",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // The pr. prefix here and kok. below separate two sources of surname and first name.
            // Each pair otherwise takes identical arguments.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw0", "pr.nazwisko", "", widocznosc, "Nazwisko operatora - Pracownik",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie0", "pr.imie", "", widocznosc, "Imię operatora - Pracownik",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw1", "kok.nazwisko", "", widocznosc, "Nazwisko operatora - Firma",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie1", "kok.imie", "", widocznosc, "Imię operatora - Firma",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            // Fed by sel_grupa and shown with the label "Rejestr".
            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, maskEdit, "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", widocznosc, "Rejestr",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            // This checkbox passes "0" in the equal position. The two checkboxes after it pass
            // "1".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", widocznosc, "Drukować tylko podsumowania?",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, "0", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sum_new", "", "", widocznosc, "Sumować na nowej stronie?",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, "1", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zero_rap", "", "", widocznosc, "Drukować raporty z zerowym tankowaniem?",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, "1", lessThen, greaterThen);


            // These two run only after every WARS call, so they come after all the filter
            // controls.
            ComboRokMc(true);
            ComboRokMc2(true, 1);

        }
    }
}
