/*
 * Reads one warehouse document's header by the :VELSAVIK_id parameter, packs the customer's
 * non-empty name, address and NIP lines into the TAdres array, then reads the linked sale's
 * account and counterparty description into TZam. Each query follows the same order of calls,
 * SqlSetCommand, then SqlOpenQuery(0), then ReadSelect(0), and reuses the shared field s1.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA1 : ReportBase
    {
        #region A90
        public void A90()
        {
            //--[1]-- odczyt naglowka

            s1 = @"
            	SELECT
            			id, typdo, nazwa_dok, magazyn, nazwa_mag, numer, data, osoba_odb, opis,
            			nazwa1, nazwa2, nazwa3, ulica, kod, poczta, nip, nr_kontr,
            			coalesce(i_podpisy,2), podpis1, podpis2, podpis3, podpis4,
            			nazwisko1, nazwisko2, nazwisko3, nazwisko4, nr_dowodu, i_egzemplarzy, opis_k,
            			alg_wydruku
                 FROM v_mg_dok_naglowek
                 WHERE id = :VELSAVIK_id
            		";

            // The header query filters on :VELSAVIK_id, so only one header row is expected;
            // ReadSelect(0) takes its columns as an array in SELECT order.
            SqlSetCommand(s1);
            SqlOpenQuery(0);

            // TAdres starts as six empty strings, one slot for each of the six checks below, so i
            // never passes 5. Unused slots stay "".
            TKlient = (object[])ReadSelect(0); TAdres = Tabl("", "", "", "", "", "");

            // i is the next free slot, so filled lines are packed without gaps. For example, with
            // nazwa2 empty, ulica lands in slot 2.
            i = 0; // inicjowanie indeksu do odwoan tablicy
            // 9 = nazwa1
                if (!IsEmpty(TKlient[9]))
                {
                    TAdres[i] = TKlient[9]; i = i + 1;
                }
            // 10 = nazwa2
                if (!IsEmpty(TKlient[10]))
                {
                    TAdres[i] = TKlient[10]; i = i + 1;
                }
            // 11 = nazwa3
                if (!IsEmpty(TKlient[11]))
                {
                    TAdres[i] = TKlient[11]; i = i + 1;
                }
            // 12 = ulica
                if (!IsEmpty(TKlient[12]))
                {
                    TAdres[i] = TKlient[12]; i = i + 1;
                } // ulica
            // 13 = kod
            // 14 = poczta
                if (!IsEmpty(TKlient[13]) || !IsEmpty(TKlient[14]))
                {
                    // Kod and poczta share one line, written if either is present. If only one is
                    // present, the line keeps a leading or trailing space.
                    TAdres[i] = TKlient[13] + " " + TKlient[14]; i = i + 1;
                } // kod poczta
            // 15 = nip
                if (!IsEmpty(TKlient[15]))
                {
                    TAdres[i] = TKlient[15]; i = i + 1;
                }

            // [3] -- odczyt zamowienia
            s1 = @"
            	SELECT 	coalesce(case when length(trim(sprz.konto)) > 0 then sprz.konto else null end,'NIE'),
            		 	coalesce(k.opis,'NIE')
            	FROM mg_sprzedaz sprz
            	JOIN kontr_perso kp ON sprz.id_kontr_perso = kp.id
            	LEFT JOIN kontr k ON kp.id_kontr = k.id
            	JOIN mg_velsavik d ON d.id_mg_sprzedaz = sprz.id AND d.id = :VELSAVIK_id;
            	";

            SqlSetCommand(s1);
            SqlOpenQuery(0);

            // TZam[0] is the sale's account, or 'NIE' when it is null or blank after trimming.
            // TZam[1] is the counterparty's opis, or 'NIE' when the left join finds no kontr row.
            TZam = (object[])ReadSelect(0);
        }

        #endregion
    }
}
