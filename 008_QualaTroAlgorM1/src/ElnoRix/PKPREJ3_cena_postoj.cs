/*
 * Fills the cena_postoj field only when it is zero. It reads four keys from the current record,
 * passes them with a fixed kind of 3 to a database price function, and saves the first returned
 * value back.
 */
using System;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    //! Algorytm.
    public class PKPREJ3_cena_postoj : AlgorBase
    {
        //! main
        public void A01()
        {
            // Values come back in the listed order, so indexes 0 to 3 are the query keys and index
            // 4 is the stored price.
            TStan = ReadField2(
                "id_zallelor_slurz",
                "id_kontr_perso",
                "rodzaj_kontr",
                "rodzaj_dnia",
                "cena_postoj"
              );
            // A nonzero price is left as it is.
            if ((TStan[4] == (Decimal)0))
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand("select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");

                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                SqlAddParameter("_rodzaj", 3);
                SqlOpenQuery(0);
                Cena = ReadSelect();
                // Only the first returned column becomes the new price.
                sp = Cena[0];
                SaveField("cena_postoj", sp);
            }
        }

        public PKPREJ3_cena_postoj() { }
    }
}
