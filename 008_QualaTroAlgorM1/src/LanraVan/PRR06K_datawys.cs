/*
 * Sends the 'datawys' value and record id to a database check and, when it returns text, shows
 * that text and sets result to false.
 */
using System;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06K_datawys : AlgorBase
    {
        public void A01() 
        {
        }

        public void A02() 
        {
            //Kontrola wypełnienia pola 'data' (poprzez bazę)
            TT2 = (object[])ReadField(new string[] { "datawys", "id" });
            SqlSetCommand(" SELECT kraty.validacja(:_id::bigint, :d::text,'data wysylki') ", 0);
            // TT2[0] is datawys and TT2[1] is id, following the order of names given to ReadField.
            SqlAddParameterT<DateTime>("d", TT2[0]);
            SqlAddParameterT<long>("_id", TT2[1]);
            SqlOpenQuery(0, null);
            KOM = (object[])ReadSelect(0);
            // An empty first column means the check passed.
            if (Convert.ToString(KOM[0]) != "")
            {
               ShowM(KOM[0], "Komunikat", 0, 2);  // wyswietlanie bledu poprzez baze
               result = false;
            }


        }



    }
}
