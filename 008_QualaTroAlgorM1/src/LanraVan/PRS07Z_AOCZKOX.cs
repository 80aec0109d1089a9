using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_aoczkox: AlgorBase
    {
        public void A05()
        {
			// Step 5 is passed as a literal; every sibling class repeats it.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
