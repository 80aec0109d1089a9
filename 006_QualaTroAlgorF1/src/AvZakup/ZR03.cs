namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR03 : AlgorBase
    {
        public void A03()
        {
            RefreshCounters("ZR03");
        }

        public void A09()
        {
            R = (object[])ReadField("id_kontr_perso", "d_pobrania", "kwota", "anul", "stala", "id_ks_waluta", "kwotaw", "kods");

            dynamic SL = ReadFieldOld("id_kontr_perso", "d_pobrania", "kwota", "anul", "stala", "id_ks_waluta", "kwotaw");

            // Cancelled advances skip the change check.
            if (this.Coalesce(R[3], false) == false)
            {
                // Only payer, date, amount, currency and currency amount are compared; "stala" may
                // still change. A non-empty "kods" marks an advance taken from the cash desk or
                // bank.
                if ((!Equals(R[0], SL[0]) || !Equals(R[1], SL[1]) || !Equals(R[2], SL[2]) || !Equals(R[5], SL[5]) || !Equals(R[6], SL[6])) && !IsEmpty(R[7]))
                {
                    ShowM("Zaliczek pobranych z kasy lub banku nie można poprawiać", "Komunikat");
                    result = false;
                }
            }

        }

        public void A11()
        {
            R = (object[])ReadField("kods", "rok", "ksiegi", "nr_zal", "anul", "rodz", "nr_rap", "sd", "ndowo");

            // Highest advance number for the same year, ledger and kind, so only the newest
            // advance can be deleted.
            SqlSetCommand(@" SELECT max(nr_zal) FROM ks_zaliczka WHERE rok=:_r AND ksiegi=:_k AND rodz=:_rodz ");
            SqlAddParameter("_r", R[1]);
            SqlAddParameter("_k", R[2]);
            SqlAddParameter("_rodz", R[5]);

            SqlOpenQuery();
            dynamic[] SL = ReadSelect();

            // Cancellation is checked before the newest-number rule, so an uncancelled advance
            // gets the longer message.
            if (!R[4])
            {
                ShowM("Przed skasowaniem zaliczka powinna być anulowana\n Wykasuj identyfikator zaliczki w dokumencie kasowym " + R[0] + " " + R[6] + " " + R[7] + " " + R[8] + " co spowoduje automatyczne anulowanie zaliczki.\n\n Uwaga! Kasować można tylko ostatnią zaliczkę ", "Komunikat", 0, 2);
                result = false;
            }
            else if (R[3] != SL[0])
            {
                ShowM("Uwaga! Kasować można tylko ostatnią zaliczkę", "Komunikat");
                result = false;
            }
        }
    }
}
