using QualaTro.Algor;

namespace QualaTro.Report.N1.NaButtony
{
    public partial class NR01A : ReportBase
    {
        private dynamic TNag;

        public void A90()
        {
            // Header query for the document given by :VELSAVIK_id. Register and document type use inner
            // joins, so the document must have both or no row comes back. Everything else is a
            // left join. Counterparty names fall back to the linked person's surname and first
            // names, then to an empty string. Signature count defaults to 2 and copy count to 1.
            s1 = $@"
                  SELECT (select narz.na_dowod_nr(velsavik.id::bigint)) as numer,
            			 to_char(data,'DD.mm.YYYY'),
            			 to_char(godzina,'HH24:MI:SS'),
            			 velsavik.opis,
            			 tdow.typdo,
            			 tdow.nazwa,
            			 coalesce(tdow.i_podpisy,2),
            			 tdow.podpis1,
            			 tdow.podpis2,
            			 tdow.podpis3,
            			 tdow.podpis4,
            			 rej.rejestr,
            			 rej.nazwa as nazwa_rej,
            		     mie.miejsce,
            			 mie.nazwa as nazwa_mie,
            			 mie.opis as opis_mie,
            		     coalesce(k.nazwa1,p.nazwisko,'') as nazwa1,
            			 coalesce(k.nazwa2,p.imie,'') as nazwa2,
            			 coalesce(k.nazwa3,p.imie2,'') as nazwa3,
            		     coalesce(k.ulica,'') as ulica,
            			 coalesce(k.poczta,'') as poczta,
            			 coalesce(k.kod,'') as kod,
            			 coalesce(k.miejsce,'') as miejsce,
            			 f.nr_dowodu,
            			 coalesce(alg_wydruku,''),
            			 coalesce(i_egzemplarzy,1),
            			 CASE WHEN pod.podpis1::text = 'user'::text THEN ( SELECT users.real_name
                          	                                               FROM iksys.users
                          	                                               WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                             ELSE pod.podpis1
            			END AS nazwisko1,
            			CASE WHEN pod.podpis2::text = 'user'::text THEN ( SELECT users.real_name
                          	                                              FROM iksys.users
                          	                                              WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                        	 ELSE pod.podpis2
            			END AS nazwisko2,
            			CASE WHEN pod.podpis3::text = 'user'::text THEN ( SELECT users.real_name
                          	                                              FROM iksys.users
                          	                                              WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                        	 ELSE pod.podpis3
            			END AS nazwisko3,
            			CASE WHEN pod.podpis4::text = 'user'::text THEN ( SELECT users.real_name
                          	                                              FROM iksys.users
                          	                                              WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                        	ELSE pod.podpis4
            			END AS nazwisko4,
              			tdow.opera
                  FROM na_velsavik velsavik
                  JOIN na_dowody tdow ON velsavik.id_na_dowody = tdow.id AND velsavik.id = :VELSAVIK_id
                  JOIN na_rejestry rej ON velsavik.id_na_rejestry = rej.id
                  LEFT JOIN na_podpisy pod ON pod.id_na_rejestry = rej.id AND pod.id_na_dowody = tdow.id
                  LEFT JOIN na_miejsca mie ON velsavik.id_na_miejsca = mie.id
                  LEFT JOIN kontr_perso kp ON velsavik.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
            	  LEFT JOIN ks_faz f ON f.id = velsavik.id_ks_faz
               ";
            SqlSetCommand(s1);
            SqlOpenQuery();
            // Only the first result row is kept as the header, with its columns in the SELECT
            // order: number, date, time, description, type code and so on, ending with the opera
            // flag. The query joins na_velsavik on its id, so it should return at most one row.
            TNag = (object[])ReadSelect(0);
        }

        public void A81()
        {
            // Item lines for the same :VELSAVIK_id, ordered by lporz. A serial number, when present,
            // goes on a new line under the item name. The sort column pads lporz to five digits,
            // so 7 gives 00007 and sorts correctly as text.
            s2 =
            @"
                  SELECT poz.lporz,
            			 sli.indek,
            			 poz.nazwa||coalesce('\n'||sli.nr_seryjny,''),
            			 jmi.jmiar,
            			 poz.ilosc,
            			 poz.cena,
            		     lpad(lporz::varchar,5,'0') as sort
                  FROM na_velsavik_pozycje poz
                  JOIN na_slin sli ON poz.id_na_slin = sli.id AND poz.id_na_velsavik=:VELSAVIK_id
                  JOIN na_jmiar jmi ON poz.id_na_jmiar = jmi.id
            	  ORDER BY poz.lporz
               ";
            // The result stays open on the query for the caller to read.
            SqlSetCommand(s2);
            SqlOpenQuery();
        }
    }
}
