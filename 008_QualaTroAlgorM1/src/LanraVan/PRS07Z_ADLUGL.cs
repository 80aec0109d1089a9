using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_adlugl: AlgorBase
    {
        public void A05()
        {
			// Starts shared PRS07SZUKAJ at step 5; sibling field classes pass the same step.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
