/*
 * Sets the class of the "rowne" grid column from the operator read from the "opera" field.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS22_rowne : AlgorBase
    {
        public void A01()
        {
            comb = true;            
            TWOP = (object[])ReadField("opera");
            // Empty, "=" or "<>" keep comb true, and any other operator turns it false.
            if (!IsEmpty(TWOP[0]) && !(TWOP[0] == "=") && !(TWOP[0] == "<>")) comb = false;        
            if (!comb) GridSetColClass("rowne", "TextBox");
        }

    }

}
