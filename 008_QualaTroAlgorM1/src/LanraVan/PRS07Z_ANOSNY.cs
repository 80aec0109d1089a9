using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_anosny: AlgorBase
    {
        public void A05()
        {
			// Only delegates to PRS07SZUKAJ; field-specific behaviour must live in that routine.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
