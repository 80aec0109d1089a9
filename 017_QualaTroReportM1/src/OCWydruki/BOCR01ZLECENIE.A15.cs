/*
 * Prints the specification rows of one offer as a table, with a two-line header before the first
 * row and a total weight row at the end. While reading, it sums the weights and leaves in
 * sum_srednia the mean of the fifth column over the rows that have a weight.
 */
using System;



namespace QualaTro.Report.M1.OCWydruki {
    public partial class BOCR01ZLECENIE : QualaTro.Algor.ReportBase {
        //-------------------------------------------
        public void A15() {
            s2 = @" SELECT 
                           o.lporz,
                           --s.indek||' '||s.nazwa,
                           o.nazwa,
                           o.ilosc_kg,
                           o.cena,
                           o.pobor_cynk
                    FROM ocynk.oc_oferta_spec o
                    JOIN mg_slin s on s.id = o.id_mg_slin 
                    WHERE o.id_oc_oferta = :_id_oc_oferta
                    ORDER BY o.lporz
             ";
            // The offer id comes from TK[0], and query slot 2 must match SqlRead(2).
            SqlSetCommand (s2);
            SqlAddParameterT<Int64>( "_id_oc_oferta", TK[0] );
            SqlOpenQuery(2);
            l_p = 0; waga = 0; lp = 0; sum_srednia = 0;
            dynamic e;
            while( SqlRead(2, out e) ) {
                l_p = l_p + 1;

                // The header prints only with the first row, so an empty result still prints the
                // total with weight 0.
                if (l_p == 1) {
                    p21C=Tabl( "240;240;240", "240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240" );
                    p22C=Tabl( "240;240;240", "240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240" );
                    // "N" selects the net price label, and any other value selects gross.
                    if ( t[10]=="N" )
                      DruP( "p21","Lp.","","Produkt","Waga awizowana","Cena netto" );
                    else
                      DruP( "p21","Lp.","","Produkt","Waga awizowana","Cena brutto" );
                    DruP( "p22","   ","","       ","[kg]            ","PLN/kg    " );
                }                

                DruP("p01", e[0],"",e[1],e[2],e[3]); 

				// Rows without a weight are printed but kept out of the totals and the count.
				if (!IsEmpty (e[2]))
				{
                    waga = waga + e[2];
                    if (IsEmpty (e[4]))
                    {
						ShowM ("Uwaga !\nPozycja " + ToString (e[0]) + " zlecenia nie ma wypełnionego poboru cynku", "Ocynkownia",0,2);
                    }
					else
					{
					    sum_srednia = sum_srednia + e[4];
					}
					// The count includes rows that lack the fifth value, so the values 5 and empty
					// give 5/2 = 2.5.
					lp = lp + 1;
				}
            }

            DruP("p02","","","RAZEM        ",waga,"" );
            // With no weighted rows this skips the division, and sum_srednia stays 0.
            if (lp > 0)
              sum_srednia = sum_srednia / lp;
        }
    }
}
