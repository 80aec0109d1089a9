/*
 * Reads the id field, then passes its first element to LargeObjectShow under ks_opisy_druk.
 */
namespace QualaTro.Algor.F1.Finanse
{
	public class BKS15B : AlgorBase
    {
        public
        void
        A00
        ()
        {
            T = ReadField( "id" ) ;
            LargeObjectShow("ks_opisy_druk", T[0], "", -1 );
        }
    }
}
