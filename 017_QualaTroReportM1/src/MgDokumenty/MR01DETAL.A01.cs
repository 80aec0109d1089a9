/*
 * Prints one detail row of a document: derives VAT and net from the row values, prints the row,
 * then prints each serial number range stored for its position on its own line, and adds a total
 * only when i is zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01DETAL : ReportBase
    {
        public void A01()
        {
            vat                    = 0m;

            stawka                 = ( t[9] ) / 100m;
            // Extracts the VAT contained in t[8]: rate 23 gives stawka 0.23, and t[8]=123 gives
            // vat 23.00 and netto 100.00.
            vat                    = Round(t[8] * (stawka / (stawka + 1)), 2);
            brutto                 = Round(t[8] * t[4], 2);
            netto                  = Round(t[8] - vat, 2);

            // Runs after brutto, so brutto uses the original t[4], while the printed and totalled
            // t[4] becomes t[11] when positive.
            if ( t[11] > 0 )
              t[4] = t[11];

            DruP( "p03", t[0], t[1], t[2], t[4], t[5], netto, t[6], t[8], brutto   );
            DruP( "p05", "", t[3], "", "", "", "", "", "", "" );

            SqlSetCommand(@" SELECT nr_seryjny_od, nr_seryjny_do FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ");
            SqlAddParameter("id_p", t[10]);


            SqlOpenQuery();
            kol                    = 0;
            dynamic d;
            while (SqlRead( 1, out d  ) )
            {
               // Only the first range carries the label.
               if ( kol == 0)
               {
                 DruP( "p05", "", "Nr seryjne: ", d[0] + " - " + d[1], "", "", "", "", "", "" );
               }
               else
               {
                 DruP( "p05", "", "",  d[0] + " - " + d[1], "", "", "", "", "", "" );
               } 

               kol = kol + 1;
            }

            LineMove( -1, "p06" );
            DruP        ( "p06", "", "", "", "", "", "", "", "", "", "" );

            if (i == 0)
               DTVAdd    ( "FK", "Razem", t[4], brutto );
        }

    }
}
