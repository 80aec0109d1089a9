/*
 * Reads the nr_dowodu field into T as object[], then calls ShowT<string> with the name "T".
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR01DEK_nr_dowodu : AlgorBase
    {
        public void A04()
        {
            T = (object[])ReadField(new string[] { "nr_dowodu" });
            ShowT<string>("T");
        }
    }
}
