/*
 * Asks the user to confirm, using the current date, then passes the id read from the current
 * record to two database functions, refreshes three grids and shows the invoice date.
 */
using System;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class PARAGONFAK : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            d = Data();
            k = ShowM("Czy wystawić fakturę do paragonu ? \n Data faktury " + Format(d, "yyyy-MM-dd"), "Sprzedaż", 4, 1);
            // Everything below runs only when ShowM returns 6.
            if (k == 6)
            {
                TId = (object[])ReadField("id", "id_ks_kasa_poz");
                // Returns with no message when no usable id comes back, including a database null.
                if (TId == null || TId.Length == 0 || TId[0] == null || TId[0] is DBNull)
                    return;

                SqlSetCommand(" SELECT mg.paragon_faktura(:idd,:d::date) ", 0);
                SqlAddParameterT<long>("idd", TId[0]);
                SqlAddParameterT<DateTime>("d", d);
                SqlOpenDml();

                // Runs after the first call, with the same id.
                SqlSetCommand(" SELECT mg.mg_fas_zaplata_update(:idd) ", 0);
                SqlAddParameterT<long>("idd", TId[0]);
                SqlOpenDml();

                // Refreshes only after both calls.
                GridRefresh("SR01", TId[0]);
                GridRefreshMyForm("SR01DEK");
                GridRefreshMyForm("KR04RAP");

                ShowM("Teraz można drukować fakturę " + 
                    "\nData faktury " + Format(d, "yyyy-MM-dd"), "Sprzedaż", 0, 0);

            }
        }
    }
}
