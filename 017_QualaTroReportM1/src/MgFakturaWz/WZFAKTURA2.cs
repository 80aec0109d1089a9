/*
 * Reads one document's header, packs its non-empty name, street, postcode-town and tax-number
 * fields into an address list, then reads the sale's account and counterparty note. Both queries
 * bind the same document id and use query slot 0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz {
	public partial class WZFAKTURA2 : ReportBase{

		public void A90()
				{
					s1 = 
					@"
        	SELECT
        			id, typdo, nazwa_dok, magazyn, nazwa_mag, numer, data, osoba_odb, opis,
        			nazwa1, nazwa2, nazwa3, ulica, kod, poczta, nip, nr_kontr,
        			coalesce(i_podpisy,2), podpis1, podpis2, podpis3, podpis4,
        			nazwisko1, nazwisko2, nazwisko3, nazwisko4, nr_dowodu, i_egzemplarzy, opis_k,
        			alg_wydruku
             FROM v_mg_dok_naglowek
             WHERE id=:VELSAVIK_id
        		";
					SqlSetCommand(s1);
					SqlOpenQuery(0,null);
					TKlient = ReadSelect(0);
					// Six slots cover the six possible address lines; filled lines go to the
					// front.
					TAdres = Tabl("","","","","","");
					// i is the next free slot, e.g. an empty nazwa2 puts nazwa3 in slot 1.
					i = 0;
					if (!IsEmpty(TKlient[9]))
					{
						TAdres[i] = TKlient[9];
						i = i + 1;
					}
					if (!IsEmpty(TKlient[10]))
					{
						TAdres[i] = TKlient[10];
						i = i + 1;
					}
					if (!IsEmpty(TKlient[11]))
					{
						TAdres[i] = TKlient[11];
						i = i + 1;
					}
					if (!IsEmpty(TKlient[12]))
					{
						TAdres[i] = TKlient[12];
						i = i + 1;
					}
					// Postcode and town form one line, kept if either is non-empty.
					if (!IsEmpty(TKlient[13]) || !IsEmpty(TKlient[14]))
					{
						TAdres[i] = TKlient[13] + " " + TKlient[14];
						i = i + 1;
					}
					if (!IsEmpty(TKlient[15]))
					{
						TAdres[i] = TKlient[15];
						i = i + 1;
					}
					// A blank account or a missing counterparty note comes back as 'NIE'.
					s1 = 
@"
        	SELECT 	coalesce(case when length(trim(sprz.konto)) > 0 then sprz.konto else null end,'NIE'),
        				coalesce(k.opis,'NIE')
        	FROM mg_sprzedaz sprz
        	JOIN kontr_perso kp ON sprz.id_kontr_perso = kp.id
        	LEFT JOIN kontr k ON kp.id_kontr = k.id
        	JOIN mg_velsavik d ON d.id_mg_sprzedaz = sprz.id AND d.id = :VELSAVIK_id;
        	";
					SqlSetCommand(s1);
					SqlOpenQuery(0,null);
					TZam = ReadSelect(0);
		}
	}
}
