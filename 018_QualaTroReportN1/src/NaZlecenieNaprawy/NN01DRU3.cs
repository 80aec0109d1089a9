/*
 * Fetches one repair order by id with its register, mechanic and contractor details. A90 puts the
 * SQL text in s1, binds the id from TidPanel, opens the query and stores the fetched result in
 * TGr, in that order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    public partial class NN01DRU3 : ReportBase
    {
		public void A90()
		{
			// The inner join drops an order with no matching register, while left joins keep it
			// and leave the mechanic or contractor columns null. Dates come out as day.month.year
			// text followed by a literal r.
			s1 = @"
            	SELECT zlec.numer,
                       to_char(zlec.data,'dd.MM.yyyy r.') as data,
                       to_char(zlec.d_od,'dd.MM.yyyy r.') as d_od,
            		       to_char(zlec.d_do,'dd.MM.yyyy r.') as d_do, 
                       zlec.zlepr,
                       k.nip,
                       k.nazwa1, 
                       k.nazwa2,
                       k.nazwa2, 
                       k.ulica,
            		       coalesce(k.poczta,k.miejsce),
                       k.kod, 
                       k.miejsce, 
                       zlec.marka,
                       zlec.nr_rejestracyjny, 
                       mech.nazwisko||' '||mech.imie as mechanik,
            		       zlec.kierowca, 
                       zlec.opis, 
                       vin, 
                       pojemnosc, 
                       ladownosc,
                       rok_produkcji,
                       stan_licznika,
                       stan_paliwa_ch,
                       kontakt,
                       uwagi,
            	           rej.rejestr,
                       coalesce(rej_s.rejestr||'/','') as rej_s, 
                       moc
            		FROM na_zlec_naprawy zlec
            		JOIN na_zlec_rejestry rej ON zlec.id_na_zlec_rejestry = rej.id
                    LEFT JOIN mg_rejestry rej_s ON rej.id_mg_rejestry = rej_s.id
            		LEFT JOIN na_mechanicy mech ON zlec.id_na_mechanicy = mech.id
            		LEFT JOIN kontr_perso kp ON zlec.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE zlec.id = :_id
            	";
			SqlSetCommand( s1);
			// Only the first TidPanel element is bound; its name matches :_id.
			SqlAddParameter("_id", TidPanel[0]);

            SqlOpenQuery();
			// Positions follow the SELECT list, so reordering it changes what each index holds.
			TGr = (object[])ReadSelect();
		}
    }
}
