/*
 * Reads id_kontr_perso and nr_dowodu of the current record into TFaz, then opens the ZAR01ROZL
 * spec.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class ZAR01ROZLFAK : AlgorBase
    {
        public void A00()
        {
            TFaz = ReadField("id_kontr_perso", "nr_dowodu");
            OpenSpec("ZAR01ROZL|ZAR01ROZL");
        }
    }
}
