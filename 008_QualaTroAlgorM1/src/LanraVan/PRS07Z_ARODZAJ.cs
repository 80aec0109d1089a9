using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_arodzaj: AlgorBase
    {
        public void A05()
        {
			// Jumps straight to step 5 of PRS07SZUKAJ rather than its first step.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
