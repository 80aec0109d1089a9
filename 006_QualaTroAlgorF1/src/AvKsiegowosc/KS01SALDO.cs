/*
 * Formats the first value of the KS01 panel's id field with two decimals and grouped digits, then
 * draws it at position 20,50.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KS01SALDO : AlgorBase
    {
        public void A01()
        {
            color = "64;0;64";
            font = Tabl("Verdana", 11, 0);
            f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            R1 = (object[])ReadFieldPanel(new string[] { "KS01", "id" });
            DrawString(Format(R1[0], f), "font", color, 20, 50, 1);
        }


    }
}
