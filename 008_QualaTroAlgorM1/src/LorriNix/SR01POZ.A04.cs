/*
 * Decides whether a sales document may still take new line items. It sets result to false and
 * shows a message for each blocking condition it finds. The archived flag, a printed receipt
 * number, a cash-register payment link, a lock flag and a journal number each block the addition.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ : AlgorBase
    {
        private dynamic rekordarchiwalny;

        public void A04()
        {
            TPa0 = ReadFieldMasterMaster2("id");

            TPa1 = ReadFieldMaster2("nr_paragonu");
            // Fallback values that CoalesceT uses for the receipt number read just above.
            TPa1C = Tabl(0);
            TPa1 = CoalesceT(TPa1, TPa1C);

            // No return here, so the later checks still run and can show further messages.
            if (rekordarchiwalny)
            {
                base.ShowM("Dokument archiwalny", "Sprzedaż", 0, 3);
                base.result = false;
            }

            // The column order sets the indexes of TPa2: 0 receipt number, 1 cash-register link, 2
            // lock flag, 3 journal number.
            SqlSetCommand(" SELECT nr_paragonu,id_ks_kasa_poz,bloka,lp_dz FROM mg_sprzedaz WHERE id=:id_d ");
            SqlAddParameter("id_d", TPa0[0]);
            SqlOpenQuery();

            TPa2 = ReadSelect();

            if (IsSelect)
            {
                TPa2C = Tabl(0, 0, false, 0);

                TPa2 = CoalesceT(TPa2, TPa2C);

                // A receipt number from either the master field or the stored row blocks the
                // addition.
                if ((TPa1[0] > 0)
                    || (TPa2[0] > 0))
                {
                    base.ShowM("Po wydrukowaniu paragonu nie można dodawać pozycji!", "Sprzedaż", 0, 3);
                    base.result = false;
                }

                if (TPa2[1] > 0)
                {
                    base.ShowM("Po wykonaniu zapłaty do kasy nie można dodawać pozycji!", "Sprzedaż", 0, 3);
                    base.result = false;
                }

                if (TPa2[2] == true)
                {
                    base.ShowM("Faktura zablokowana - nie można dodawać!", "Sprzedaż", 0, 3);
                    base.result = false;
                }

                if (TPa2[3] > 0)
                {
                    base.ShowM("Faktura zablokowana, lp dziennika zostało ustawione !", "Sprzedaż", 0, 3);
                    base.result = false;
                    return;
                }
            }
        }
    }
}
