/*
 * Draws a static help screen about blocking and unblocking sales invoices: a large title, two
 * horizontal rules framing a band, and numbered instructions placed below them.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA24 : AlgorBase
    {
        public void A00()
        {
            font = Tabl("Tahoma", 16, 1);
            font1 = Tabl("Tahoma", 10, 1);
            color = "78;65;135";
            color1 = "0;0;0";
            // The font argument is the field name as a string, while the colours are passed as
            // their values.
            DrawString("Blokada poprawy faktur Sprzedaży", "font", color, 280, 30);

            DrawLine(color1, 1, 30, 320, 950, 320);
            DrawLine(color1, 1, 30, 360, 950, 360);

            DrawString("1. W panelu 'Blokada' należy uzupełnić dane faktur, które chcemy zablokować.", "font1", color1, 20, 400);
            DrawString("2. W panelu 'Odblokowanie' należy uzupełnić dane faktur, które chcemy odblokować.", "font1", color1, 20, 425);
            DrawString("Brak wskazania rejestru sprzedaży spowoduje zablokowanie/odblokowanie faktur w całej sprzedaży w aktualnym miesiącu ", "font1", color1, 40, 500);
        }
    }
}
