/*
 * Form actions: A01 refreshes the DR01FSPEC grid, and A04, A06 and A11 each run the BLOKOBIEKT
 * algorithm with an integer argument.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    // Algorytmy dla frm budżetowanie 
    public class DR01FSPEC : AlgorBase
    {
        // Odœwie¿ grida
        public void A01()
        {
            GridRefresh("DR01FSPEC");
        }

        public void A04()
        {
            // Only A04 passes 3; A06 and A11 both pass 2.
            RunAlgor("BLOKOBIEKT", 3);
        }

        public void A06()
        {
            RunAlgor("BLOKOBIEKT", 2);
        }

        public void A11()
        {
            RunAlgor("BLOKOBIEKT", 2);
        }

    }
}
