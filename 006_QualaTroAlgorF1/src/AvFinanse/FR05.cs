
namespace QualaTro.Algor.F1.AvFinanse
{
    /// <summary>
    /// Klasa obsługi zakładki Pozycje (Raport wezwań do zapłaty) w formularzu (Faktury Zakupu) - FR05
    /// </summary>
    public class FR05 : AlgorBase
    {
        /// <summary>
        /// Funkcja A06 okna Faktury zakupu numer 2 - fp
        /// Przed poprawą pozycji
        /// </summary>
        public void A06()
        {
            // id_ks_velsavik - id_velsavik dowodu
            this.Tr = this.ReadField("id_ks_velsavik");

            // Sprawdzamy czy wybrane wezwanie jest zadekretowane
            if (!IsEmpty(this.Tr[0])) 
            {
                ShowM("Nie można poprawiać pozycji zadekretowanych.", "Finanse", 0, 0);
                // Setting result to false stops the edit. Any non-empty id_ks_velsavik counts as
                // posted, whatever its value.
                this.result = false;
                return;
            }

        }

        /// <summary>
        /// Funkcja A05 okna Faktury zakupu numer 2 - fp
        /// Przed dodaniem pozycji
        /// </summary>
        public void A05()
        {
            // Wyznaczamy rok i miesiąc bieżącego dokumentu księgowanego
            this.r_kal = ToInt(Substring(this.ReadCombo("CBROKMCF1"), 0, 4));
            // The combo value holds the year in its first four characters and the month in the two
            // characters from position 5, so the separator at position 4 is skipped. A value
            // shaped like "YYYY-03" gives a month of 3, because ToInt drops the leading zero.
            this.m_kal = ToInt(Substring(this.ReadCombo("CBROKMCF1"), 5, 2));

            // Zapiszemy rok i miesiąc kalendarzowy w formularzu faktury
            this.SaveField("rok_kal", r_kal);
            // These are stored on the invoice form before the position is added, so later steps
            // see the period chosen in the combo.
            this.SaveField("mc_kal", m_kal);

        }

        /// <summary>
        /// Funkcja A09 okna Faktury Zakupu nr 2 - fp
        /// Po poprawie pozycji
        /// </summary>
        public void A09()
        {

            // Wyznaczamy rok i miesiąc bieżącego dokumentu księgowanego
            RF = this.ReadField("numer_lp");

            // The year and month are read again here, not taken from A05. The note number
            // therefore follows the period selected in the combo at the moment of the correction.
            this.r_kal = ToInt(Substring(this.ReadCombo("CBROKMCF1"), 0, 4));
            this.m_kal = ToInt(Substring(this.ReadCombo("CBROKMCF1"), 5, 2));

            // Only the WPK firm gets a prefix: the first column of the :idoddz view, followed by
            // "W/".
            if (this.idfirm == "WPK")
            {
                object[] t_kw = this.ReadView(":idoddz");
                // With t_kw[0] = "A", lp 12, month 3 and year Y, the number is "AW/12/3/Y". The
                // month is not zero-padded.
                this.numer = t_kw[0] + "W/" + ToString(this.RF[0]) + "/" + ToString(this.m_kal) + "/" + ToString(this.r_kal);

            }
            else
            {
                // With lp 12, month 3 and year Y, the number is "12/3/Y".
                this.numer = ToString(this.RF[0]) + "/" + ToString(this.m_kal) + "/" + ToString(this.r_kal);
            }


            // Zapiszemy numer noty w formularzu faktury
            this.SaveField("numer", numer);
        }

        /// <summary>
        /// Refreshes the FP14 grid of the Finanse form so it shows the changed notes.
        /// </summary>
        public void A12()
        {
            // Odświeżamy zakładki w formularzu faktury
            this.GridRefreshForm("Finanse", "FP14");
        }
        
        /// <summary>
        /// Reloads this positions grid itself.
        /// </summary>
        public void A13()
        {
            // Odświeżamy zakładki w formularzu faktury
            this.GridRefresh("FR05");
        }
        
        /// <summary>
        /// Each WARS call adds one field to the print dialog. The this.* values set below are
        /// shared defaults that the calls reuse.
        /// </summary>
        public void A99()
        {
            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "aa.konto";
            this.parName = "kkk";
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;

            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";

            // Definiujemy okno tekstowe
            // Komentarz na wydruku do celów informacyjnych
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, choiceList, dropDownStyle, null,
                "tytul", "", "", this.widocznosc, "Tytuł wezwania", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, "Wezwanie do zapłaty", this.lessThen, this.greaterThen);


            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            sel_rodz_rap = "select 'a' as v, 'Nota wezwań do zapłaty' as k union select 'b' as v, 'Zestawienie wezwań do zapłaty' as k union select 'c' as v, 'Zestawienie wysyłki wezwań do zapłaty' as k";

            // The report type accepts only 'a', 'b' or 'c'. Visibility is passed as 1 here instead
            // of the shared widocznosc value.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_rodz_rap, this.dropDownStyle,
                this.maskEdit, "rodz_rap", "", "", 1, "Rodzaj raportu", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);



            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            this.SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k limit 1", 0);
            // The first non-currency, non-VAT account in name order is fetched. It becomes the
            // preselected value of the bank combo.
            this.SqlOpenQuery(0, null);
            this.BZ = this.ReadSelect(0);
            // This uses the same filter and ordering as the query above, so BZ[0] is always one of
            // the listed options whenever that list has any rows.
            this.sel_banki = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k";

            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_banki, this.dropDownStyle,
                this.maskEdit, "id_sl_bank", "", "", this.widocznosc, "Rachunek bankowy", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "=", BZ[0], this.lessThen, this.greaterThen );


            // The first foreign-currency account is fetched both to preselect it and to find out
            // whether any such account exists.
            this.SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1", 0);
            this.SqlOpenQuery(0, null);
            this.BW = this.ReadSelect(0);

            // The currency-account combo is added only when the query above returned a row.
            // Without a currency account, id_sl_bankw never appears in the dialog.
            if ( this.IsSelect == true) 
            {
                this.sel_bankiw = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k";

                WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_bankiw, this.dropDownStyle,
                    this.maskEdit, "id_sl_bankw", "", "", this.widocznosc, "Rachunek bankowy walutowy", this.foreColor, this.backColor1, this.backColor2,
                    this.gradientStyle, "=", BW[0], this.lessThen, this.greaterThen);
            }


            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, "", this.dropDownStyle, this.maskEdit,
                "druk_zl", "", "", this.widocznosc, "Drukować kolumny złotowe",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "", "0", this.lessThen, this.greaterThen);


            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, "", this.dropDownStyle, this.maskEdit,
                "druk_wal", "", "", this.widocznosc, "Drukować kolumny walutowe",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "", "0", this.lessThen, this.greaterThen);



            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, "", this.dropDownStyle, this.maskEdit,
                "druk_kurs", "", "", this.widocznosc, "Drukować kurs waluty",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
            


            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, "", this.dropDownStyle, this.maskEdit,
                "druk_ods", "", "", this.widocznosc, "Drukować kolumny z odsetkami",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "", "0", this.lessThen, this.greaterThen);



            // Definiuj
            WARS("Currency", this.maxLength, this.numLength, this.dotLength, choiceList, this.dropDownStyle, this.maskEdit,
                "kopia", "", "", 1, "Ilość kopii",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, 1, this.lessThen, this.greaterThen);



            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users where  "
            + " where_oddzial(oddzial::text,oddzial()::text) order by real_name", this.dropDownStyle, null,
                "osoba", "", "", this.widocznosc, "Osoba wystawiająca ",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);


            // Definiujemy okno tekstowe
            // Komentarz na wydruku do celów informacyjnych
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, choiceList, dropDownStyle, null,
                "wersja", "", "", this.widocznosc, "Wersja napisów", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);


            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            this.sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
            // The stored values are the codes 'DLL' and 'DLP'. The descriptive labels are for
            // display only.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_koperty, this.dropDownStyle, this.maskEdit,
                "koperty", "", "", this.widocznosc, "Format koperty z okienkiem",
                this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);



            // Definicja atrybutów dla okna dialogowego przypisanego do przycisków funkcyjnych
            this.sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k union select '3'::text as v, 'nr noty'::text as k";
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_sort, this.dropDownStyle, this.maskEdit,
                "sort_com", "", "", this.widocznosc, "Sort wydruku", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "=", "nazwa", this.lessThen, this.greaterThen);


            // Like the copies field, this checkbox uses visibility 1 rather than widocznosc. It
            // starts unchecked.
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, choiceList, this.dropDownStyle, this.maskEdit,
                "odbiorca", "", "", 1, "Drukować nazwy odbiorców ?", this.foreColor, this.backColor1, this.backColor2,
                this.gradientStyle, "", "0", this.lessThen, this.greaterThen);

        }
    }
}
