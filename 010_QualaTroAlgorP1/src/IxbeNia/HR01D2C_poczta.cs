/*
 * Fills an empty miejscowosc field with the value read from the poczta field.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using Eden;

    public class HR01D2C_poczta : AlgorBase
    {
        public void A03()
        {
            DN = ReadField(new string[] { "poczta", "miejscowosc" });
            // DN[1] holds miejscowosc; a value already there is left unchanged.
            if (IsEmpty(DN[1]))
            {
                SaveField("miejscowosc", DN[0]);
            }
        }
    }
}
