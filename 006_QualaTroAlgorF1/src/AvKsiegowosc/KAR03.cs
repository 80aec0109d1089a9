/*
 * Moves input focus to panel KAR03S when A10 runs.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KAR03 : AlgorBase
    {
        public void A10()
        {
			FocusPanel("KAR03S");
        }

    }
}
