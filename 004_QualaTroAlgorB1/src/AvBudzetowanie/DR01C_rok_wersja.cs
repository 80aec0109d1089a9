/*
 * Both classes expose A07, which passes the same "DR01C" and 0 to the inherited RunAlgor.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01C_rok : AlgorBase
    {
        public void A07()
        {
            RunAlgor("DR01C", 0);
        }
    }    
    
    public class DR01C_wersja : AlgorBase
    {
        public void A07()
        {
            RunAlgor("DR01C", 0);
        }
    }
}
