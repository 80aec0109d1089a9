/*
 * Copies the consent text (tresc_zgody) from the rodo_typy_zgod row whose id equals the new
 * id_rodo_typy_zgod value.
 */
namespace QualaTro.Algor.A1.CvAdministracja
{
    using QualaTro.Algor;
    
    
    public class MUR04BK_id_rodo_typy_zgod : AlgorBase
    {
        public void A03() {
            TOLD = ReadFieldOld("id_rodo_typy_zgod");
            TNEW = ReadField("id_rodo_typy_zgod");
            // The query runs only when the new id is non-empty and differs from the old one, so an
            // unchanged field keeps its current text.
            if (!IsEmpty(TNEW[0]))
            {
                if (!Equals(TNEW[0], TOLD[0]))
                {
                    SqlSetCommand(" SELECT tresc_zgody FROM rodo_typy_zgod WHERE id=:_id", 0);
                    SqlAddParameterT<long>("_id", TNEW[0]);
                    SqlOpenQuery(0);
                    R = ReadSelect(0);
                    // The first column of the first row read is the text that gets saved.
                    SaveField("tresc_zgody", R[0]);
                }
            }
        }
    }
}
