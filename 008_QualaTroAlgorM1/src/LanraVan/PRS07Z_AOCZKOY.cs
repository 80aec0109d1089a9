using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07Z_aoczkoy: AlgorBase
    {
        public void A05()
        {
			// Same hand-off as the other fields, so lookups behave identically across them.
			RunAlgor("PRS07SZUKAJ", 5);
        } //end of program
    } //end of class
} //end of namespace
