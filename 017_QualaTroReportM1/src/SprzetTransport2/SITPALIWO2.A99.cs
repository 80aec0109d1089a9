/*
 * Sets the report's shared parameter fields and SQL list queries, then declares its filter
 * controls one by one through WARS. Every control reuses the same size, colour, visibility and
 * operator fields, so these are assigned first and passed by value in each call. Combo-box
 * controls take their choices from the query strings built here. The method ends with ComboRokMc
 * and ComboRokMc2, after all twelve controls are declared.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPALIWO2 : ReportBase
    {
        #region Parametry raportu
        /// <summary>
        /// Field values are read when each WARS call is made, so a field changed between calls
        /// affects only the calls that follow the change.
        /// </summary>
        public void A99()
        {
            choiceList = "";		// ewentualnie string rozdzielany przecinkami
            dropDownStyle = 0;		// wzor listy (0 - Simple)
            maskEdit = "";		// maska pola edycji Text  
            widocznosc = 3; 		// 3 lista i pole edycji widoczne, 1 - tylko pole, 2 - tylko lista
            varName = "rej";		// zmienna dla raportu
            fieldName = "rej.rejestr";		// nazwa pola dla raportu
            parName = "naz";		// nazwa parametru dla wywolania raportu (lata w nazwie pliku ini)
            maxLength = 100; 		// max dlugosc pola edycji 
            numLength = 10;		// max dlugosc liczby 
            dotLength = 0;		// max dlugosc czesci dziesietnej liczby
            // textboksy kolory
            foreColor = "0;0;0";
            // kolory tla pierwszy
            backColor1 = "230;232;222";
            // kolor tla drugi
            backColor2 = "237;235;224";
            // styl wypelnienia tla
            gradientStyle = 0;
            // operatory logiczne i ewentualnie porownywane teksty dla where
            oper = "";
            // oper, equal, lessThen and greaterThen stay empty and go unchanged to every control
            // except the sort list, which gets "Rejestry" in the equal slot instead.
            equal = "";
            lessThen = "";
            greaterThen = "";
            // select listy
            sel_order = "Select '1' as v, 'Rejestry' as k union " +
                      "  select '2' as v, 'S i T' as k union " +
                      "select '3' as v, 'Kierowca' as k order by v";
            sel_sit = "select id as v, nr_boczny as k,opis as o from zallelor_slurz " +
                      "      order by k";
            // No person matches both branches: the first takes anyone with nr_prac, the second
            // only those with nr_zlec and no nr_prac. Sorting by o puts every "Prac." label before
            // every "Zlec." label, with surnames ordered inside each group.
            sel_prac = "select id as v, nr_prac as k, 'Prac.'||nazwisko||' '||imie as o from ka_perso " +
                       " where nr_prac is not null " +
                       "union " +
                       "select id as v, nr_zlec as k, 'Zlec.'||nazwisko||' '||imie as o from ka_perso " +
                       " where nr_zlec is not null and nr_prac is null " +
                       " order by o";
            sel_grupa = "select id as v, grupa     as k from zallelor_karty_grupy order by k";
            // sel_dzial and sel_urz differ only in the dictionary code they filter on. The left
            // join keeps a matching dictionary header even when it has no positions, and that
            // header then yields one row whose v is null.
            sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  " +
                        "from firma_slownik s left join firma_slownik_poz p on " +
                        "s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            sel_urz = "select p.kods as v,p.kods||' - '||p.opis as k  " +
                        "from firma_slownik s left join firma_slownik_poz p on " +
                        "s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";
            #endregion

            // The sort control passes "C" as its mask and "Rejestry" in the equal slot, which
            // matches the label of value '1' in sel_order.
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_order, dropDownStyle, "C",
                     "order", "", "", widocznosc, "Wybierz sort", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, "Rejestry", lessThen, greaterThen);
            // Text boxes pass choiceList with a null mask. Combo boxes pass a query with either
            // "C" or maskEdit, which is empty here.
            WARS("TextBox", maxLength, numLength, dotLength,
                     choiceList, dropDownStyle, null,
                     "rodz_paliwa", "rodz_paliwa",
                     "rodz_paliwa", widocznosc, "Rodzaj paliwa", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_sit, dropDownStyle, maskEdit,
                     "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz",
                     widocznosc, "SiT", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            // The second name carries a table alias, as in "su.grupa_dzial". The department and
            // device-group controls both pass id_zallelor_karty_grupy in the third slot.
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_dzial, dropDownStyle, "C",
                     "grupa_dzial", "su.grupa_dzial", "id_zallelor_karty_grupy",
                     widocznosc, "Dział", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_urz, dropDownStyle, "C",
                     "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy",
                     widocznosc, "Grupa urządzeń", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            // Controls whose names use the kd, pr or kok aliases leave the third name empty.
            WARS("TextBox", maxLength, numLength, dotLength,
                     choiceList, dropDownStyle, null,
                     "kd.zlepr_perso", "kd.zlepr_perso", "",
                     widocznosc, "Pracownik/Zleceniobiorca", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_prac, dropDownStyle, maskEdit,
                     "id_ka_perso", "id_ka_perso", "id_ka_perso",
                     widocznosc, "Nr operatora (pracownka/zleceniobiorca)", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);
            // The operator's surname and first name are offered twice: once through alias pr,
            // labelled Pracownik, and once through kok, labelled Firma.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "nazw0", "pr.nazwisko", "", widocznosc, "Nazwisko operatora - Pracownik", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "imie0", "pr.imie", "", widocznosc, "Imię operatora - Pracownik", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "nazw1", "kok.nazwisko", "", widocznosc, "Nazwisko operatora - Firma", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "imie1", "kok.imie", "", widocznosc, "Imię operatora - Firma", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength,
                     sel_grupa, dropDownStyle, maskEdit,
                     "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy",
                     widocznosc, "Rejestr", foreColor,
                     backColor1, backColor2, gradientStyle,
                     oper, equal, lessThen, greaterThen);

            // Both calls receive true, and ComboRokMc2 also receives 1.
            ComboRokMc(true);
            ComboRokMc2(true, 1);

        }
    }
}
