/*
 * Exports pending transfers to a space-separated file and then marks the exported ones as sent.
 * A00 drives the run: A80 reads the company row and opens the query of status '1' transfers for
 * EXPNBP banks, SqlSorti processes it, and A00 then writes grid "P" to the file and runs the
 * UPDATE. A01 adds a row to the running group totals and copies it into t; A02 turns that group
 * into one grid row and records its bank:number in przelewy. Because state is shared in fields,
 * A01 must run for a group's rows before A02, and both must run before A00 writes the file.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpNbp
{
    public class EXPNBP : AlgorBase
    {
        // The transfers written to the file, as bank:number, which alone are marked sent.
        private string przelewy = "";

        public void A80()  //firma
        {
            // Each name column is the same text cut into contiguous pieces: in PostgreSQL "from 0
            // for 33" yields only the first 32 characters, and the later cuts take 33 each from
            // 33, 66 and 99, so no character repeats or is skipped.
            s2 = @"
					SELECT
					substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 0 for 33),
					substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 33 for 33),
					substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 66 for 33),
					substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 99 for 33),
					adres2,
					naznip,
					miejscowosc,
					www_ik,idfirm FROM iksys.v_firma_fak
            ";
            SqlSetCommand(s2);
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);//1,6,7  2,3,4
            // t and t2 index these columns by position (3 amount, 12 document, 23 sort key, 25
            // encoding), so moving one shifts every index. In the sort key, number 42 becomes
            // "1000000042": for numbers below 9,000,000,000 the prefix stays ten digits, so text
            // order matches numeric order (42 before 100). The tax number follows, zero-padded to
            // 15.
            s1 = @"
		SELECT prz.id_sl_bank,
		prz.id_rach_bank,
		prz.nr_przelewu,
		replace(prz.kwota::text,',','.'),
		replace(prz.sum_kwota::text,',','.'),
		prz.konto,
		prz.status,
		substring(prz.opis for 34),
		prz.d_przelewu,
		to_char(prz.term_p,'dd-MM-yyyy'),
		prz.zlepr,
		prz.id_kontr_perso,
		prz.nr_dowodu,
		ex.plik,
		ex.path,
		ex.algor,
		trim(b.bank1||b.bank2||b.bank3) as rbank_firma,
		trim(rb.bank1||rb.bank2||rb.bank3) as rbank_kontr,
		case when prz.zlepr='K' then coalesce(k.skrot,'')
		     when prz.zlepr='P' then coalesce(p.nazwisko,'')||coalesce(' '||p.imie,'')
		     else '' end as skrot,
		case when prz.zlepr='K' then
				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 0 for 33)
		     when prz.zlepr='P' then
		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 0 for 33)
		     else '' end as nazwa1,
		case when prz.zlepr='K' then
				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 33 for 33)
		     when prz.zlepr='P' then
		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 33 for 33)
		     else '' end as nazwa2,
		case when prz.zlepr='K' then
				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 66 for 33)
		     when prz.zlepr='P' then
		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 66 for 33)
		     else '' end as nazwa3,
		case when prz.zlepr='K' then
				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 99 for 33)
		     when prz.zlepr='P' then
		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 99 for 33)
		     else '' end as nazwa4,
		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
		case when prz.zlepr='K' then coalesce(k.nr_kontr,'')
		     when prz.zlepr='P' then coalesce(p.nr_prac)
		     else '' end as nr_kontr,
		ex.kodowanie,
                coalesce(rb.nazwa,''),
                prz.opis_wl

		FROM ks_przelew prz
		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status='1'
		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPNBP'
		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
		LEFT JOIN kontr k ON kp.id_kontr = k.id
		LEFT JOIN ka_perso p ON kp.id_perso = p.id
		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
		ORDER BY sort
	";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        public void A00()
        {
            // Grid "P" and przelewy are fields, so both are emptied first; otherwise a previous
            // run's rows would be written and listed again.
            DTVRemove("P");
            przelewy = "";
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy", 0);
            kwota = 0;
            suma = 0;
            pl = TAlg[4] + nazwa_pliku + TAlg[3];
            A80(); //firma
            TOrder = Tabl(23);
            TKumul = Tabl(28);
            SqlSorti("t2", TOrder, TKumul);  //Order in:  TABLICA()
            kodowanie = 1;
            ShowM("Suma przelewów na kwotę: " + suma, "Przelewy", 0);
            // t still holds the last row A01 copied, so that row's configured encoding decides the
            // file encoding, with 2 when it is empty.
            _kodowanie = IsEmpty(t[25]) ? 2 : t[25];
            DtvToCsv(pl, " ", "P", "yyyyMMdd", _kodowanie);
            // Runs only after the file is written, so a failure in the export leaves transfers at
            // status '1' for the next run; the rows written, of every bank the query read, and no
            // other, are marked sent.
            SqlSetCommand(" UPDATE ks_przelew SET status='2',stat=false WHERE status = '1' AND id_sl_bank || ':' || nr_przelewu = ANY(string_to_array(:przelewy, ',')) ", 0);
            // przelewy ends with a comma, so string_to_array yields a trailing empty element,
            // which no bank:number matches because each contains a colon; an empty przelewy
            // updates nothing.
            SqlAddParameter("przelewy", przelewy);
            SqlOpenDml();

        }
        public void A01()   //Pobranie jednego przelewu
        {
            nr_fak1 = "";
            nr_fak2 = "";
            // lp counts the rows merged into the current group; A02 reads it to report a merge and
            // resets it.
            lp = lp + 1;
            id_bank = t2[0];
            // t2[3] is the amount as text with a dot decimal separator, read as a number so that
            // kwota is the total of the current group and suma the total over all groups.
            kw = decimal.Parse(t2[3], System.Globalization.CultureInfo.InvariantCulture);
            kwota = kwota + kw;
            suma = suma + kw;
            nr_fak = nr_fak + ",";
            nr_fak = nr_fak + t2[12];
            // A02 and A00 read this copy, the group's last row, rather than t2.
            t = TablCopy(t2);
        }
        public void A02()  //Sorti znalazl zhgodnosc - wykonuj poniżej
        {
            // The document number, cut to 35 characters, is joined with the transfer number, the
            // worker number and t[27], separated by "???".
            szczegoly = Substring(t[12], 0, 35) + "???przelew nr " + t[2] + "???pracownik nr " + t[24] + " " + t[27] + " 01 00";
            // One row per group carries the summed kwota with a dot separator, e.g. 100.50 and
            // 20.25 become "120.75".
            DTVAdd("P", t[23], Substring(t[26], 0, 35), t[19], t[17], ((decimal)kwota).ToString(System.Globalization.CultureInfo.InvariantCulture), "NBP O/Okręgowy Przykładowa 1", "Przykładowa Instytucja Publiczna", t[16], szczegoly, "PLN", t[19], t[19], "N", "", "", "", "", "71018???" + t[5]);
            // The group's transfers share its number: written, they are marked sent.
            przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";
            if (lp > 1)
                ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0);
            // Zeroing lp and kwota starts the next group fresh; suma keeps running for the total
            // A00 shows.
            lp = 0;
            kwota = 0;
            x = 1;
            nr_fak = "";
        }
    }
}
