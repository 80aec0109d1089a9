/*
 * Rejects changing a package's id_kr_zlec while the package has rows in kraty.kr_paczki_spec,
 * warning the user and setting result to false.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR04_id_kr_zlec : AlgorBase
    {
        /// <summary>
        /// sprawdzenie czy paczka nie ma pozycji przy zmianie zlecenia
        /// </summary>
        public void A02()
        {
            T = (object[])ReadField(new string[] { "id_kr_zlec", "id" });

            TO = ReadFieldOld(new string[] { "id_kr_zlec" });


            // An empty old value means no order was set before, so assigning one skips the check.
            if (!IsEmpty(TO[0]) &&
                !Equals(T[0], TO[0]))
            {

                SqlSetCommand(" SELECT 1 FROM kraty.kr_paczki_spec WHERE id_kr_paczki =:idd ");
                // T[1] is the package's own id, read alongside id_kr_zlec.
                SqlAddParameterT<long>("idd", T[1]);
                SqlOpenQuery();
                TW = (object[])ReadSelect();

                // Any returned row counts as an existing position.
                if (IsSelect)
                {
                    ShowM("Przy istniejących pozycjach paczki \n nie można wykonać zmiany zlecenia.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }
        }


        public void A03()
        {

        }
    }
}
