using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_alaczacy: AlgorBase
    {
        public void A05()
        {
			// Identical to the other PRS07Z classes; change the step in all of them together.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
