/*
 * Checks the selected ks_kasa_poz row and then runs modulf1.zsz_ks_kasa_poz on its id with -1 and
 * a date. A row with lp_dz already set is refused with a message and result is set to false.
 * Service users reach the call directly, while other users need kasa_kasowanie_pozycji to return
 * "0" first.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR04RAP : QualaTro.Algor.AlgorBase
    {
        public void A11()
        {
            T = (object[])ReadField((new string[]{"id"}));
            // The query is true when lp_dz is set.
            SqlSetCommand((" SELECT lp_dz is not null FROM ks_kasa_poz where id = :_id"),0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0, null);
            T6 = (object[])ReadSelect(0);
            if(T6[0])
            {
                ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                result = false;
                // Returning here stops the later calls from running on a refused row.
                return;
            }
            ID =  (object[])ReadField((new string[]{"id"}));
            d_ksi = Data();
            SqlSetCommand((" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba = :osoba "),0);
            SqlOpenQuery(0, null);
            OS = (object[])ReadSelect(0);

            // coalesce turns a null is_service into false, so those users take the checked branch.
            if(OS[0])
            {
                // usluga
                SqlSetCommand((" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8, -1::int2,:_d ::date)"),0);
                SqlAddParameterT<long>("_id", ID[0]);
                SqlAddParameterT<DateTime>("_d", d_ksi);
                SqlOpenDml();
            } else {
                SqlSetCommand((" SELECT modulf1.kasa_kasowanie_pozycji(:_id::bigint) "),0);
                SqlAddParameterT<long>("_id", ID[0]);
                SqlOpenQuery(0, null);
                object[] wynik = ReadSelect(0);
                // The value is compared as a string, and only "0" lets the call run.
                if(ToString(wynik[0]) != "0")
                {
                    ShowM("Kasowanie pozycji raportu zabronione", "Komunikat", 0, 2);
                    result = false;
                } else{
                    SqlSetCommand((" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8, -1::int2,:_d ::date)"),0);
                    SqlAddParameterT<long>("_id", ID[0]);
                    SqlAddParameterT<DateTime>("_d", d_ksi);
                    SqlOpenDml();
                }
            }
        }
    }
}
