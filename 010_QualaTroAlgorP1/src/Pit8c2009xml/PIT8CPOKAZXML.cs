
/*
 * Writes and opens the PIT text file for the current row only when its waliduj field is set;
 * otherwise it shows a message.
 */
namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CPOKAZXML : AlgorBase
    {
        public void A00()
        {
            TId = ReadField("id", "nr_kontr", "waliduj");
            if (TId[2])
            {
                DeklWrite(TId[0], TId[1]);
                OpenFile("C:\\PIT_" + TId[1] + ".txt");
            }
            else ShowM("Podgląd plików xml dostępny tylko dla zwalidowanych pozycji.", "Księgowość", 0, 0);
        }
    }


}
