/*
 * Gathers the data for one cash document: the company header, the warehouse of the sale, the
 * counterparty and its address, the document identifiers, and every line of that document with a
 * total. A90 runs each query in turn through SqlSetCommand, SqlOpenQuery and ReadSelect, and keeps
 * each result in a field (TFirma, Mag, KoPe, Kontr, Rap). The queries are bound to :SR01.id and
 * :SR01.id_ks_kasa_poz. The kp value read into KoPe decides which counterparty query runs.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class SR01KP : ReportBase
    {
        public void A90()
        {
            // Zero stops everything, but only a positive value passes the later check, so a
            // negative value still loads the company, warehouse and kp but nothing after them.
            if (TKa[0] == 0) return;

            // Firma
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc " +
              "FROM iksys.v_firma ");
            SqlOpenQuery();
            TFirma = ReadSelect();

            //Magazyn
            d0 = @"
            	select coalesce(magazyn,''),
            		  coalesce(nazwa,'')
            	     from mg_velsavik velsavik
            		join mg_magazyny mag on (velsavik.id_mg_magazyny=mag.id)
            		join mg_sprzedaz sprz on velsavik.id_mg_sprzedaz = sprz.id and sprz.id=:SR01.id
            	  ";
            SqlSetCommand(d0);
            SqlOpenQuery();
            // The warehouse is found through the sale id :SR01.id, and coalesce turns a missing
            // code or name into an empty string.
            Mag = ReadSelect();

            // kontrahent+ osoba prowadząca pelne dane

            h0 = @"
            	select coalesce(kope.kp,'') as kp
            	     from ks_kasa_poz poz
            		left join kontr_perso  kope on (poz.id_kontr_perso=kope.id)
                      where poz.id=:SR01.id_ks_kasa_poz
            	  ";
            SqlSetCommand(h0);
            SqlOpenQuery();
            // kp is coalesced to an empty string when the position has no kontr_perso link; then
            // none of the K, P or Z branches runs and Kontr is not assigned in this call.
            KoPe = ReadSelect();

            if (TKa[0] > 0)
            {
                // K reads a company from kontr: three name parts, postal code, street, number, and
                // the place, which falls back to poczta when miejsce is null.
                if (KoPe[0] == "K")
                {
                    s10 = @"
            		 select kontr.nazwa1 as nazwa1,
            			   kontr.nazwa2 as nazwa2,
            			   nazwa3 as nazwa3,
            			   kod as kod,
            			   coalesce(miejsce,poczta) as miejsce,
            			   ulica, nr_kontr as nr
            		from ks_kasa_poz poz
            	 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            		left join kontr on (kope.id_kontr=kontr.id) where poz.id=:SR01.id_ks_kasa_poz
            		";
                    SqlSetCommand(s10);
                    SqlOpenQuery();
                    Kontr = ReadSelect();

                }
                // P reads a person from ka_perso with a single address: the rodzaj '1' address
                // with the latest d_od, and nr taken from nr_prac.
                if (KoPe[0] == "P")
                {
                    s10 = @"
            		 select kontr.nazwisko,
            			   kontr.imie,
            			   kod_pocztowy,
            			   coalesce(miejscowosc,poczta) as miejsce,
            			   ulica, nr_prac as nr
            		from ks_kasa_poz poz
            	 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            		left join ka_perso kontr on (kope.id_perso=kontr.id)
            		left join ka_adresy a on a.id=(select adr.id
            		from ka_adresy adr
            	where rodzaj='1' and adr.id_ka_perso=kontr.id order by d_od DESC limit 1)
            	 where poz.id=:SR01.id_ks_kasa_poz
            		";
                    SqlSetCommand(s10);
                    SqlOpenQuery();
                    Kontr = ReadSelect();
                }

                // Z is the same query as P, except that nr comes from nr_zlec.
                if (KoPe[0] == "Z")
                {
                    s10 = @"
            		 select kontr.nazwisko,
            			   kontr.imie,
            			   kod_pocztowy,
            			   coalesce(miejscowosc,poczta) as miejsce,
            			   ulica, nr_zlec as nr
            		from ks_kasa_poz poz
            	 	left join kontr_perso  kope on (poz.id_kontr_perso=kope.id )
            		left join ka_perso kontr on (kope.id_perso=kontr.id)
            		left join ka_adresy a on a.id=(select adr.id
            		from ka_adresy adr
            	where rodzaj='1' and adr.id_ka_perso=kontr.id order by d_od DESC limit 1)
            	 where poz.id=:SR01.id_ks_kasa_poz
            		";
                    SqlSetCommand(s10);
                    SqlOpenQuery();
                    Kontr = ReadSelect();

                }

                //Dowód
                w0 = @"
            	  select slkasa.kods,kasa.nr_rap::varchar,poz.pozrap::varchar, sd.sd,poz.ndowo::varchar,to_char(poz.d_dowodu,'yyyy-mm-dd'::text) from ks_kasa_poz poz
              	 	left join ks_kasa kasa on poz.id_ks_kasa=kasa.id
               		left join sl_kasa slkasa on kasa.id_sl_kasa=slkasa.id
                		left join sl_sd sd on poz.id_sl_sd=sd.id
              	 where poz.id=:SR01.id_ks_kasa_poz ";
                // Rap gets the cash code, report number, position, sd code, document number as
                // text, and the document date as yyyy-mm-dd.
                SqlSetCommand(w0);
                SqlOpenQuery();
                Rap = ReadSelect();
                // Pozycje


                m0 = @"
            	select sl.nazwa,
            		  sr.nr_seryjny_od,
            		  sr.nr_seryjny_do,
            		  sr.nr_rejestracyjny
            	from mg_velsavik velsavik
            	join mg_velsavik_pozycje poz on poz.id_mg_velsavik = velsavik.id
            	join mg_slin sl on sl.id = poz.id_mg_slin
            	join mg_serie sr on sr.id_mg_velsavik_pozycje = poz.id
            	where velsavik.id = :SR01.id
            	order by sl.nazwa
            	";

                // Selects every position that shares the cash report, sd and document number of
                // the current position. sort adds 1000 to pozyc before turning it into text, so
                // values 0 to 8999 all become four digits and sort as numbers. For example, 5
                // gives "1005" and 12 gives "1012", and a null pozyc gives "1000", so it comes
                // first.
                s0 = @"
            		select pozyc::varchar as pozyc,
            				nr_dowodu as nr_dowodu,
            				opis as opis,
            				kwota as kwota,
            				konto as konto,
                             (coalesce(pozyc,0)+1000)::varchar as sort
            		 from ks_kasa_poz
            		where id_ks_kasa=(select id_ks_kasa from ks_kasa_poz where id=:SR01.id_ks_kasa_poz) and
            			 id_sl_sd=(select id_sl_sd from ks_kasa_poz where id=:SR01.id_ks_kasa_poz) and
            			 ndowo=(select ndowo from ks_kasa_poz where id=:SR01.id_ks_kasa_poz)
            		 ORDER by sort ";

                SqlSetCommand(s0);
                SqlOpenQuery();
                // This must follow SqlOpenQuery on s0, so that PK is filled from the rows just
                // opened.
                DTVSqlLoad("PK");

                DTVSum("PK", "SUM", "RAZEM");
            }
        }
    }
}
