/*
 * Fills the empty opis field with the sl_zlece description of the entered nr_zlec.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB03S_nr_zlec : AlgorBase
    {
        public void A03()
        {
            T = ReadField("nr_zlec", "opis");
            SqlSetCommand(" SELECT opis FROM sl_zlece WHERE nr_zlece = :nr_zlec ");
            SqlAddParameterT<string>("nr_zlec", T[0]);
            SqlOpenQuery();
            N = ReadSelect();
            if (IsSelect)
            {
                // An opis the user already typed is never overwritten.
                if (IsEmpty(T[1]))
                    SaveField("opis", N[0]);
            }
        }
    }
}
