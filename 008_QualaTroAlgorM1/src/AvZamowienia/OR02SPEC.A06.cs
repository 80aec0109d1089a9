/*
 * Blocks editing of an order position by setting result to false with a message when either of two
 * checks fails. The position fails if it already has rows with a nonzero quantity, and, for the
 * two listed idfirm values, an order in register PRO fails while it has status 5 or 16.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        public void A06()
        {
            // T[0] is the position id and T[1] its parent order id; both are bound as long
            // parameters.
            T = ReadField(new string[] { "id", "id_mg_zam_obce" });
            SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_zam_obce_poz = :id_zam and ilosc <> 0) ");
            SqlAddParameterT<long>("id_zam", T[0]);
            SqlOpenQuery();
            // N[0] holds the boolean from exists, true when any linked row has ilosc other than
            // zero.
            N = ReadSelect();
            if (N[0])
            {
                ShowM("Nie można poprawiać rekordu. Pozycja już jest realizowana ", "Komunikat", 0);
                result = false;
                // Returning here skips the status check, so at most one message is shown.
                return;
            }
            if (idfirm == "WELBELOR" || idfirm == "DEM") // Sprawdzenie czy PRO, dot. typu zamówień
            {
                s3 = @"
                        select r.rejestr, 
                               z.icolor2,
                               p.opis
                        from mg_zam_obce z
                        join mg_zam_rejestry r on r.id = z.id_mg_zam_rejestry
                        left join firma_slownik_poz p on p.parametr = z.icolor2::text and p.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'ZAMSTATUS')
                        where z.id = :id_zam_obce
                      ";
                SqlSetCommand(s3);
                SqlAddParameterT<long>("id_zam_obce", T[1]);
                SqlOpenQuery();
                GR = ReadSelect();
                // IsEmpty is checked before the numeric comparison; for example, a PRO order with
                // icolor2 16 is blocked, while one with icolor2 7 passes.
                if (GR[0] == "PRO" && !IsEmpty(GR[1]) && (GR[1] == 5 || GR[1] == 16))
                {
                    ShowM("Nie można poprawiać rekordu. Zamówienie ma status '" + ToString(GR[2]) + "'", "Komunikat", 0);
                    // This is the last check, so no return is needed; result is never set when
                    // both checks pass.
                    result = false;
                }
            }
        }
    }
}
