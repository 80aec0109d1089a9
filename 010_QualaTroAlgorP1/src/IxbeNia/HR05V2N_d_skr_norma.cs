/*
 * Checks that the shortened-norm start date, when it is filled in, lies between d_od and d_do; a
 * date outside that range shows a message and sets result to false.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
    public partial class HR05V2N_d_skr_norma : AlgorBase
    {
        public void A02()
        {
            GR= (object[])ReadField("d_od", "d_skr_norma", "d_do", "skr_norma");
            // An empty d_skr_norma skips both checks, and neither check returns early, so each
            // failed bound shows its own message.
            if (!IsEmpty(GR[1]))
            {
                if (GR[1] < GR[0])
                {
                    ShowM("Data obowiązywania skróconej normy od nie może być wcześniejsza od daty od", "Komunikat", 0, 3);
                    result = false;
                }
                if (GR[1] > GR[2])
                {
                    ShowM("Data obowiązywania skróconej normy od nie może być późniejsza od daty do", "Komunikat", 0, 3);
                    result = false; 
                }
            }
        }
    }
}
