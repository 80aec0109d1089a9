/*
 * Exports warehouse records to comma-separated .edn files after the user confirms and picks an
 * export kind. Option 0 takes the next value of the mg_replikacja sequence, then queries warehouse
 * 32's documents and their line items that have no id_repl. Each result is loaded into a named
 * grid, G for documents and P for items, and written to its own file stamped with that sequence
 * value. Option 1 only shows a message and any other number shows an error.
 */
using System.Linq;

using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgReplikacja
{
    public class MGEXP : AlgorBase
    {

        public void A00()
        {
            // Only DialogResult.Yes continues; any other answer reports the cancellation and
            // stops.
            k = ShowM("Czy wyeksportować dane magazynowe?", "Magazyn", 4, 1);
            if (k != (int)DialogResult.Yes)
            {
                ShowM("Eksport anulowany", "Magazyn", 0, 0);
                return;
            }

            // Cancel or an empty entry ends the method silently, without the cancellation message.
            dynamic e = MyInputBox("Currency", "Wybierz rodzaj eksportu", "0", "");
            if (ToString(e) == "Cancel" || IsEmpty(e))
            {
                return;
            }
            // After conversion e holds a number, so input "1" takes the "stare" branch below.
            e = ToInt(e);
            if (e == 0)
            {
                Show("nowe");
                sciezka = "C://MGEDEN_";
                // nextval is called once per run, so both files share one number and each run gets
                // a new one.
                SqlSetCommand(" SELECT nextval('mg_replikacja') ");
                SqlOpenQuery();
                // a[0] is the sequence value from the first row read.
                object[] a = ReadSelect();
                s3 = @"
                     select id, id_mg_aslin, indek, id_mg_jmiar, kod_kreskowy, nazwa, opis, id_sl_vat, pkwiu, id_mg_grupy, waga, w_id_mg_jmiar,
                     wymiary, i_minimalna, i_maksymalna, statu, bloka, lokalizacja, b_mrp, id_mg_lokalizacja, szerokosc, wysokosc, glebokosc,
                     osoba_add, osoba_update, time_add, time_update, tara, pojemnosc, w_akcyzy, indek_nowy, usluga, indek_old, indek_eto, sub1,
                     sub2, sub3, sub4, sub5, sub6, sub7, sub8
                     from mg_slin
                     where id_repl is null and id_mg_aslin = (select id_mg_aslin from mg_magazyny where id = 32)
                  ";
                // Documents of warehouse 32 whose id_repl is still null.
                s1 = @"
                     select id, id_mg_magazyny, id_mg_magazyny2, id_mg_dowody, numer, numer_mm, id_kontr_perso, konto, opis, id_mg_osoby, data,
                     id_ks_faz, nr_paragonu, id_ldekr, id_mg_sprzedaz, id_mg_miejsca_dostaw, b_aktualizacja, rok, mc, opera, id_mg_rejestry,
                     id_sl_zlece, rok_kal, mc_kal, ldekr, i_poz, zlepr, osoba_add, osoba_update, osoba_print, time_add, time_update, time_print,
                     id_ks_kasa_poz, blokada_mc, id_mg_velsavik_mm, id_ks_waluta, kwotaw, data_kurs, nr_tabeli, kurs, id_sl_akwiz, sub1,
                     sub2, sub3, sub4, notka, osoba_odb, nr_velsavik_odb, id_mg_zam_transport, icolor, ksiegi, id_mg_zam_obce, id_mg_zam_wlasne,
                     id_mg_wzornik, ilosc_wzornik, id_na_zlec_naprawy, sub5, sub6, sub7, sub8, id_mg_pojazdy, kwota_dod
                     from mg_velsavik
                     where id_mg_magazyny = 32 and id_repl is null
                  ";
                // The command is set before the query is opened, and DTVSqlLoad then loads that
                // open result into grid "G".
                SqlSetCommand(s1);
                SqlOpenQuery();
                DTVSqlLoad("G");
                kodowanie = 1;
                // Writes grid "G" with "," as separator and dates as yyyyMMdd.
                DtvToCsv(this, sciezka + "G" + ToString(a[0]) + ".edn", ",", "G", "yyyyMMdd", 2);
                // Items are picked through a subquery with the same filter as the documents query,
                // so the P file lists lines of the documents in the G file.
                s2 = @"
                     select id, id_mg_velsavik, id_mg_slin, id_mg_kpr, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_serie, ilosc, cena0, cena1, cena2, cena3,
                     cena_zc, pr_rabatu, pr_marzy, konto, id_mg_miejsca, id_mg_velsavik_poz_2, id_kpr_zamowien, nazwa, lp_korek, nr_korek, blokada,
                     lporz, nr_seryjny, d_waznosci, id_mg_lokalizacja, opera, nazwa2, id_mg_lp_fas, d_od, d_do, kod_kreskowy, ldekr, osoba_add,
                     osoba_update, time_add, time_update, id_ks_waluta, kwotaw, data_kurs, nr_tabeli, kurs, nr_rejestracyjny, ilosc_przel,
                     blokada_mc, id_mg_przeliczniki, id_ks_faz_poz, il_mc, um_cyw, drugi_sam, icolor, sub1, sub2, sub3, sub4, cena0w, cena1w,
                     cena2w, ilosc_r, sub5, sub6, sub7, sub8, poza_vat, id_mg_slin_new
                     from mg_velsavik_pozycje
                     where  id_mg_velsavik in (select id from mg_velsavik where id_repl is null and id_mg_magazyny = 32)
                  ";
                SqlSetCommand(s2);
                SqlOpenQuery();
                DTVSqlLoad("P");
                // kodowanie is set again before the second file is written.
                kodowanie = 1;
                DtvToCsv(this, sciezka + "P" + ToString(a[0]) + ".edn", ",", "P", "yyyyMMdd", 2);
            }
            else
                if (e == 1)
                {
                    // Option 1 shows a message and exports nothing.
                    Show("stare");
                }
                else
                {
                    // Any number other than 0 or 1 ends here.
                    ShowM("Błędna opcja", "Magazyn", 0, 0);
                    return;
                }
        }

    }
}
