/*
 * Runs the database function efaktura.przepisz_oddzial_start on the selected row's id after a
 * confirmation, first with 0, and again with 1 only when it returns "1" and the user confirms a
 * second time. Other non-empty results are shown to the user, and then grid SEFAK1 is refreshed at
 * that id.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1ODDZ : AlgorBase
    {
        public void A00()
        {
            // Only the id column is read; an empty id skips everything, including the refresh.
            T1 = ReadField(new string[] { "id" });
            if (!IsEmpty(T1[0]) )
            {
                k = ShowM("Czy przepisać wybraną fakturę do innego oddziału", "E-FAKTURY", 4, 1);
                if (k == 6 )
                {
                    SqlSetCommand(" SELECT  efaktura.przepisz_oddzial_start(:id::bigint,0) ");
                    SqlAddParameter("id", T1[0]);
                    SqlOpenQuery() ;
                    KOM = ReadSelect();
                    // An empty first column means there is nothing to report.
                    if (KOM[0] != "" )
                    {
                        if (KOM[0] == "1"  )
                        {
                            k = ShowM("Faktura była już raz wysłana, czy wysłać ponownie ", "E-FAKTURY", 4, 1);
                            if (k == 6 )
                            {
                                SqlSetCommand(" SELECT  efaktura.przepisz_oddzial_start(:id::bigint,1) ");
                                SqlAddParameter("id", T1[0]);
                                SqlOpenQuery() ;
                                KOM = ReadSelect();
                                if (KOM[0] != "" )
                                {
                                    ShowM(KOM[0], "E-FAKTURY", 0, 2);
                                }
                            }

                        }

                        else
                        {
                            ShowM(KOM[0], "E-FAKTURY", 0, 2);
                        }

                    }

                }

                // Runs even when a prompt was declined.
                GridRefresh("SEFAK1", T1[0]);
            }

        }

    }
}
