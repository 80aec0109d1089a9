/*
 * Exports one cash register's reports for a chosen calendar month to a comma-separated file. A00
 * asks for confirmation, then prompts in turn for the register, the year and the month, and
 * returns early if any prompt is cancelled or left empty. The chosen values feed a parameterised
 * query that joins report headers to their lines, currency and counterparty data. The result is
 * loaded into a view named "KAS", written to a file, and the view is then removed.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Sql2sqlExport
{
    public class SQL2SQLKASAEXP : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy wyeksportować raporty kasowe?", "Księgowość", 4);
            // Any reply other than 6 to the confirmation dialog stops the export before any other
            // prompt or query runs.
            if (k != 6)
            {
                ShowM("Eksport anulowany", "Księgowość");
                return;
            }

            sciezka = "C://";


            sl_kasa = "";

            sl_kasa = MyInputBox("ComboBox", "Wprowadź symbol kasy", sl_kasa, $" select id as v, kods||' - '||coalesce(opis,'')  as k from sl_kasa order by k ");
            // The combo's value column v is the sl_kasa id; the literal "Cancel" or an empty value
            // ends the method.
            if (sl_kasa == "Cancel" || IsEmpty(sl_kasa)) return;

            SqlSetCommand($@" SELECT id, konto, kods, opis, id_ks_waluta, nr_tabeli FROM sl_kasa WHERE id=:id_kas", 0);
            SqlAddParameterT("id_kas", typeof(long), sl_kasa);
            SqlOpenQuery();
            // The chosen register's row is read into TKasa.
            TKasa = (object[])ReadSelect();

            // The current rokKal and mcKal values become the defaults shown in the year and month
            // prompts.
            rok_kal_in = rokKal;
            mc_kal_in = mcKal;
            rok_kal_in = MyInputBox("Currency", "Wprowadź rok", ToString(rok_kal_in), "");
            if (rok_kal_in == "Cancel" || IsEmpty(rok_kal_in)) return;
            mc_kal_in = MyInputBox("Currency", "Wprowadź miesiąc", ToString(mc_kal_in), "");
            if (mc_kal_in == "Cancel" || IsEmpty(mc_kal_in)) return;

            // Line amounts are multiplied by 100. Counterparty fields fall back from kontr to
            // ka_perso and then to empty strings, so lines with no counterparty are still
            // exported.
            s1 = $@"
               SELECT poz.id, slkas.kods, kas.nr_rap, kas.data_od, kas.data_do, kas.kwota, kas.kwotaw, kas.pozrap, kas.status, kas.rok, kas.mc, kas.rok_kal,
                      kas.mc_kal, kas.ksiegi,
                      poz.pozrap, poz.dz_op, sd.sd, poz.ndowo, poz.nr_dowodu, poz.konto, poz.opis, (poz.kwota*100), wal.symbw, poz.kwotaw, poz.data_kurs, poz.nr_tabeli,
                      poz.d_dowodu, poz.d_ksieg, poz.d_sprzedazy, poz.sub1, poz.sub2, poz.sub3, poz.sub4, poz.sub5, poz.sub6, poz.sub7, poz.sub8,
                      poz.zlepr, coalesce(k.nip,per.nip,'') as nip, coalesce(k.skrot, per.nazwisko||' '||per.imie,'') as skrot,
                      coalesce(k.nazwa1,per.nazwisko,'') as nazwa1, coalesce(k.nazwa2,per.imie,'') as nazwa2, coalesce(k.nazwa3,'') as nazwa3,
                      coalesce(k.miejsce,'') as miejscowosc, coalesce(k.ulica,'') as ulica, coalesce(kod,'') as kod, coalesce(poczta,'') as poczta
            
               FROM ks_kasa kas
               JOIN sl_kasa slkas ON kas.id_sl_kasa = slkas.id AND kas.id_sl_kasa = :slkasa AND kas.rok_kal = :rkal AND kas.mc_kal = :mkal
               JOIN ks_kasa_poz poz ON kas.id = poz.id_ks_kasa
               JOIN sl_sd sd ON poz.id_sl_sd = sd.id
               LEFT JOIN ks_waluta wal ON poz.id_ks_waluta = wal.id
               LEFT JOIN kontr_perso kp ON poz.id_kontr_perso = kp.id
               LEFT JOIN kontr k ON kp.id_kontr = k.id
               LEFT JOIN ka_perso per ON kp.id_perso = per.id
            
               ORDER BY kods, nr_rap, poz.pozrap
               ";
            SqlSetCommand(s1);
            SqlAddParameterT("slkasa", typeof(long), sl_kasa);
            SqlAddParameterT("rkal", typeof(short), rok_kal_in);
            SqlAddParameterT("mkal", typeof(short), mc_kal_in);

            SqlOpenQuery();
            DTVSqlLoad("KAS");
            kodowanie = 1;

            DtvToCsv(sciezka + "KASA" + ToString(rok_kal_in) + PadLeft(ToString(mc_kal_in), 2, "0") + ".edn", ",", "KAS", "yyyyMMdd", 2);
            DTVRemove("KAS");
            ShowM("Eksport zakończony", "Księgowość");
        }
    }
}
