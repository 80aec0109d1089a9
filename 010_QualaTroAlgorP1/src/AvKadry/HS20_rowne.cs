/*
 * Sets the class of the rowne grid column from the first value of the opera field.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS20_rowne: AlgorBase
    {
        public void A01()
        {
            comb = true; TWOP = (object[])ReadField("opera");
            // An empty value, = or <> leaves comb true, and any other operator makes the column a
            // TextBox.
            if (!IsEmpty(TWOP[0])) { if (TWOP[0] == "=") comb = true; else if (TWOP[0] == "<>") comb = true; else comb = false; }
            if (!comb) GridSetColClass("rowne", "TextBox");
        }
    }
}
