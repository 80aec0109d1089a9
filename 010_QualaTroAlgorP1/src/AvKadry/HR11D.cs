/*
 * A01 fills the HR11D user panel, then refreshes its grid.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11D : AlgorBase
    {
        public void A01()
        {
            AnyUserPanel("HR11D");
            GridRefresh("HR11D");
        }
    }
}
