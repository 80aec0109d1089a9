/*
 * Copies the current project via the database function produkcja.przepisz_projekt after a
 * confirmation answered with 6, then refreshes the PRO00 grid.
 */
using System;
using Microsoft.CSharp;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00KO: AlgorBase
    {

        public void A00()
        {

            T = (Object[])ReadField("id");
            // Nothing is asked or run when the current record has no id.
            if (!IsEmpty(T[0]))
            {

                k = ShowM("Czy przekopiować aktualny projekt ?", "Komunikat", 4, 1);
                if (k == 6)
                {

                    SqlSetCommand(@"select produkcja.przepisz_projekt(:id1::bigint);");
                    SqlAddParameterT<long>("id1", T[0]);
                    SqlOpenDml();
                    GridRefresh("PRO00");

                }

            }
 
         }

    }
}
