/*
 * Converts a quantity into the "ilosc" field using a factor from mg_przeliczniki. A01 stores the
 * "ilosc_przel" value in TT1, so it must run before A03, which rereads the field and acts only if
 * the first element changed.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZZAM2_ilosc_przel : AlgorBase
    {
        public void A01() // CzytajDane
        {
            TT1 = ReadField("ilosc_przel");
        }

        public void A03()
        // Przelicza ilość wg przelicznika jednostki miary
        {
            TT2 = ReadField("ilosc_przel", "opera");
               
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                // Without a row or with a zero factor, the unscaled quantity is saved.
                il_prz = T[1];
                
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand( 
                    " SELECT id_mg_jmiar, "+
                    "coalesce(przelicznik,0) "+
                    "FROM mg_przeliczniki "+
                    "WHERE id = :id_p "
                    
                    ); // end SqlSetCommand          
                    
                     SqlAddParameterT<long>("id_p", T[0]) ;

                     SqlOpenQuery();

                     TJmP = ReadSelect(0);
                    if (!IsSelect)
                        TJmP = Tabl(0, 0);
                    else
                        if (TJmP[1] != 0)
                    {
                        // For example, 2 times a factor of 0.125 gives 0.25, rounded to four
                        // decimal places.
                        il_prz = Round(T[1] * TJmP[1], 4);
                    };
                }; // end if !IsEmpty(T[0])
                SaveField("ilosc", il_prz);
            }; // end if
        }

    }
}
