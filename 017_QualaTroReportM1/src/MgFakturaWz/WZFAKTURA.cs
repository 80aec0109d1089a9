/*
 * Reads one warehouse document header selected by the :VELSAVIK_id parameter, packs its non-empty
 * address fields into a gap-free six-slot array, and then reads the linked sale's account and
 * contractor description.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgFakturaWz {
    public partial class WZFAKTURA : QualaTro.Algor.ReportBase {
        public void A90() {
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
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            // Row values are indexed by SELECT column order, so index 9 is nazwa1, 12 is ulica and
            // 15 is nip.
            TKlient = (object[])ReadSelect(0);
            TAdres = Tabl("", "", "", "", "", "");
            // i is the next free slot, so empty fields leave no gaps: with nazwa2 empty, nazwa3
            // lands in slot 1 and ulica in slot 2.
            i = 0;
            if (!IsEmpty(TKlient[9])) {
                TAdres[i] = TKlient[9]; i = i + 1;
            }
            if (!IsEmpty(TKlient[10])) {
                TAdres[i] = TKlient[10]; i = i + 1;
            }
            if (!IsEmpty(TKlient[11])) {
                TAdres[i] = TKlient[11]; i = i + 1;
            }
            if (!IsEmpty(TKlient[12])) {
                TAdres[i] = TKlient[12]; i = i + 1;
            }
            // Postal code and town share one line, written when either is present.
            if (!IsEmpty(TKlient[13]) || !IsEmpty(TKlient[14])) {
                TAdres[i] = TKlient[13] + " " + TKlient[14]; i = i + 1;
            }
            if (!IsEmpty(TKlient[15])) {
                TAdres[i] = TKlient[15]; i = i + 1;
            }
            // A blank or whitespace-only account counts as null, so it becomes 'NIE', as does the
            // description when the left join finds no contractor.
            s1 = @"
            	SELECT coalesce(case when length(trim(sprz.konto)) > 0 then sprz.konto else null end,'NIE'),
            		   coalesce(k.opis,'NIE')
            	FROM mg_sprzedaz sprz
            	JOIN kontr_perso kp ON sprz.id_kontr_perso = kp.id
            	LEFT JOIN kontr k ON kp.id_kontr = k.id
            	JOIN mg_velsavik d ON d.id_mg_sprzedaz = sprz.id AND d.id = :VELSAVIK_id;
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            TZam = (object[])ReadSelect(0);
        }
    }
}
