/*
 * Sets up the filter and option controls for a sales report over equipment and transport records.
 * A99 first fills the shared fields with default widths, colours, visibility and comparison
 * values, then builds the SQL lists behind the combo boxes. It then makes one WARS call per
 * control, passing all values by position, so each call reads the shared fields as they stand at
 * that moment. The year and month combo helpers run last.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITSPRZEDAZ2 : ReportBase
    {
        public void A99()
        {
            #region wspólne pola
            // These empty defaults are passed into most later WARS calls, so they must be set
            // before the first call. TextBox calls pass null as the mask instead of maskEdit.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";

            // Most controls use this visibility value, but the four CheckBox calls pass a literal
            // 1 instead.
            this.widocznosc = 3;
            this.varName = "rej";
            this.fieldName = "rej.rejestr";
            this.parName = "naz";
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 2;
            // Colours are strings of three semicolon-separated numbers. The same three values are
            // passed unchanged to every control.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            #endregion

            #region order_by
            // Builds two fixed rows with values '1' and '2', ordered by v. The sort combo passes
            // "Rejestry" as its default, which matches the k text of row '1'.
            this.sel_order = @"Select '1' as v, 'Rejestry' as k union select '2' as v, 'S i T' as k order by v ";
            #endregion

            #region Pojazdy

            // Unlike sel_grupa, this list also returns a third column o taken from opis, alongside
            // the v and k columns.
            this.sel_sit = @"select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
            this.sel_grupa = @"select id as v, grupa     as k from zallelor_karty_grupy order by k";
            // Because of the left join, a dictionary header with the code 'PKPDZIAL' but no
            // positions still returns one row whose v and k are null.
            this.sel_dzial = @"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            this.sel_urz   = @"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

            #endregion

            
            // The second branch keeps only people whose nr_prac is null, so nobody is listed
            // twice. Since o starts with 'Prac.' or 'Zlec.', ordering by o puts all employees
            // before all contractors, each group sorted by surname.
            this.sel_prac = @"select id as v, nr_prac as k, 'Prac.'||nazwisko||' '||imie as o from ka_perso  where nr_prac is not null union select id as v, nr_zlec as k, 'Zlec.'||nazwisko||' '||imie as o from ka_perso  where nr_zlec is not null and nr_prac is null  order by o";
            string sel_osoba = @"select distinct osoba as v,osoba||'-'||real_name as k from zallelor_karty_drogowe d left join quadalio.users u on osoba_add=osoba where osoba_add is not null order by k";

            #region Wybór sortowania
            // Differs from the shared defaults in three ways: dropDownStyle is 1, the mask is "C",
            // and it passes "=" with the default "Rejestry", so the combo opens on the first sort
            // option.
            this.WARS("ComboBox", maxLength, numLength, dotLength, sel_order, 1, "C", "order", "", "",
                widocznosc, "Wybierz sort", foreColor, backColor1, backColor2, gradientStyle, "=", "Rejestry", lessThen, greaterThen);
            #endregion

            #region Rodzaj paliwa
            // A free-text filter that uses the same name, rodz_paliwa, for all three name
            // arguments.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rodz_paliwa", "rodz_paliwa", "rodz_paliwa",
                widocznosc, "Rodzaj paliwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region S i T
            this.WARS("ComboBox", maxLength, numLength, dotLength, this.sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz",
                widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region Rejestry
            this.WARS("ComboBox", maxLength, numLength, dotLength, this.sel_grupa, dropDownStyle, maskEdit, "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy",
                widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region Dział
            // Department and device group read dictionary entries by the codes 'PKPDZIAL' and
            // 'PKPGRUPA' and filter on su columns. Both pass "C" as the mask and reuse
            // id_zallelor_karty_grupy as the final argument, like the register combo.
            this.WARS("ComboBox", maxLength, numLength, dotLength, this.sel_dzial, dropDownStyle, "C", "grupa_dzial", "su.grupa_dzial", "id_zallelor_karty_grupy",
                widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region Grupa urządzeń
            this.WARS("ComboBox", maxLength, numLength, dotLength, this.sel_urz, dropDownStyle, "C", "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy",
				widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion
			
			#region Pracownik / Zleceniobiorca
            // The last name argument is empty here, unlike the combos, which repeat a column name
            // in that position.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kd.zlepr_perso", "kd.zlepr_perso", "",
                widocznosc, "Pracownik/Zleceniobiorca", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion
			
			
			#region nr operatora
            // The list's v is ka_perso.id, which is the same kind of key as the bound column
            // kd.id_ka_perso. The label shows nr_prac or nr_zlec instead.
            this.WARS("ComboBox", maxLength, numLength, dotLength, this.sel_prac, dropDownStyle, maskEdit, "oper", "kd.id_ka_perso", "id_ka_perso",
                widocznosc, "Nr operatora", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region nazwisko operatora - pracownik
            // These four text filters point at surname and first-name columns under two different
            // prefixes, pr and kok. Each prefix has its own surname/first-name pair.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw0", "pr.nazwisko", "",
                widocznosc, "Nazwisko operatora - Pracownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region imię operatora - pracownik
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie0", "pr.imie", "",
                widocznosc, "Imię operatora - Pracownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region nazwisko operatora - firma
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nazw1", "kok.nazwisko", "",
                widocznosc, "Nazwisko operatora - Firma", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            #region imię operatora - firma
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "imie1", "kok.imie", "",
                widocznosc, "Imię operatora - Firma", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion


            #region data rap
            // Binds the date control to kd.data under the name data. Only this call passes
            // MonthCalendar as the control type.
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data_rap", "kd.data", "data",
                widocznosc, "Data raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion


            #region Osoba wprowadzająca
            // The combo's value is osoba, which the query joins on osoba_add, so each choice
            // matches the kd.osoba_add column it filters.
            this.WARS("ComboBox", maxLength, numLength, dotLength, sel_osoba, dropDownStyle, "C", "osoba", "kd.osoba_add", "osoba_add",
                widocznosc, "Osoba wprowadzająca", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion



			#region Stawka godz. operatora
            // Both column arguments are empty, so this value is not tied to a column. Passing "="
            // with 20d gives the hourly rate a default of 20.
            this.WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "stawka", "", "",
                widocznosc, "Stawka godz. operatora", foreColor, backColor1, backColor2, gradientStyle, "=", 20d, lessThen, greaterThen);
            #endregion			
			
			
			#region Pozioma orientacja wdruku:
		    // The four checkboxes share one pattern: visibility 1, empty column names, and "="
		    // with 1, so each starts ticked.
		    this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "orient", "", "",
                1, "Pozioma orientacja wdruku:", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            #endregion			
			
			#region Sprawdzanie godzin orient
		    this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "godziny", "", "",
                1, "Kontrola godzin", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            #endregion			
			
			
				
			#region Sprawdzanie paliwa
		    this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "paliwo", "", "",
                1, "Pokazywać kolumny z paliwem", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            #endregion				
			
			#region Sprawdzanie sprzedaży
		    this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sprzed", "", "",
                1, "Kontrola sprzedaży", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            #endregion			


            // Runs after every WARS call. The second call adds an extra argument of 1.
            this.ComboRokMc(true);
            this.ComboRokMc2(true, 1);
        }		
    }
}
