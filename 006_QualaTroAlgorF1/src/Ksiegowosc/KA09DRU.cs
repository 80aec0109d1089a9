/*
 * Chooses a report from the version text returned by ReadField("wersja") and opens it with
 * RapGrid, or shows a message if no report matches that version.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class KA09DRU : AlgorBase
    {

        public void A00()
        {
            il = RecCount();
            // With no records, nothing is read, shown or opened.
            if (il > 0)
            {
                ALG = ReadField("wersja");

                // Only ALG[0] decides which report opens, e.g. "VAT-7(12)" gives "VAT712".
                if (ALG[0] == "VAT-7(10)")
                {
                    Rap = "VAT710";
                }
                else
                    if (ALG[0] == "VAT-7(12)")
                    {
                        Rap = "VAT712";
                    }
                    else
                        if (ALG[0] == "VAT-7(13)")
                        {
                            Rap = "VAT713";
                        }
                        else
                            if (ALG[0] == "VAT-7(14)")
                            {
                                Rap = "VAT714";
                            }
                            else
                            {
                                ShowM("Brak właściwej wersji wydruku!", "Księgowość", 0, 2);
                                // Returning here skips RapGrid, so an unlisted version opens no
                                // report.
                                return;
                            }

                RapGrid(Rap);
            }
        }
    }
}
