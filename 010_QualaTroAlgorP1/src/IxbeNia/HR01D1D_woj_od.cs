/*
 * Rejects input whose "woj_do" value is earlier than its "woj_od" value, showing a message and
 * setting result to false.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1D_woj_od : AlgorBase
    {
        public void A02()
        {
            DN = ReadField(new string[] { "woj_od", "woj_do" });
            // Skipped when either field is empty, leaving result unchanged.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]) && DN[1] < DN[0])
            {
                this.ShowM("'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", "Komunikat", 0, 3);
                this.result = false;
            }
        }
    }
}
