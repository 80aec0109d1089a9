using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_aszerb: AlgorBase
    {
        public void A05()
        {
			// Keep in step with the sibling classes if the shared routine's numbering changes.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
