/*
 * Copies the selected declaration row once the user confirms: it reads the row's fields, asks
 * through ShowM, runs a database copy function for that id, then refreshes the grid.
 */
#pragma warning disable 1591


namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CCOPY: AlgorBase
    {

        public void A00()
        {            
            il = RecCount();
            // With no records, nothing is read or asked.
            if (il > 0)
            {
			    TGr = ReadField(new string[] { "id", "status", "nr_kontr", "nazwisko", "imie", "korekta" });

                k = ShowM("Czy skopiować deklarację " + ToString(TGr[2]) + " " + TGr[3] + " " + TGr[4] + 
                           ", wersję " + ToString(TGr[5]) + " ?", "Księgowość", 4);

                if (k == 6)
                {
                   // The copy call passes the row's korekta value in one array and 0 in the other.
                   s1 = "select replic.copy_record('pl_deklaracja'::character varying, id, array[korekta]::character varying[], array[0]::character varying[])\r\n            \t  from  pl_deklaracja\r\n            \t  where id=:idd";
                        
                   
                   SqlSetCommand(s1);

                   SqlAddParameter("idd",TGr[0]);
                                                                  
                   SqlOpenDml();
           		   // Refreshing shows the new copy.
           		   GridRefresh("KS24A");                  
                                                    
                }
            }
        }
    }
}
#pragma warning restore 1591
