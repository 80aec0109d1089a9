/*
 * Running A00 only shows the fixed message "Funkcja 3".
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
    public class BKS15C : AlgorBase
    {
        public void A00() {

            Show("Funkcja 3");

        }
    }
}
