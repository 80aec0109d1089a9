/*
 * Shows a PIT file for the current record only when the record's waliduj field is set, and
 * otherwise shows a message instead.
 */
namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BXML : AlgorBase
    {
        public void A00()
        {
            this.il = this.RecCount();
            if (this.il > 0)
            {
                // The three fields come back in the order requested: id at index 0, nr_kontr at 1
                // and the waliduj flag at 2.
                this.TId = (object[])this.ReadField(new string[] { "id", "nr_kontr", "waliduj" });
                if (this.TId[2])
                {
                    // DeklWrite runs before OpenFile, and both use the same nr_kontr, e.g. 123
                    // opens C:\PIT_123.txt.
                    this.DeklWrite(this.TId[0], this.TId[1]);
                    this.OpenFile("C:\\PIT_" + this.TId[1] + ".txt");
                }
                else
                {
                    this.ShowM("Podgląd plików xml dostępny tylko dla zwalidowanych pozycji.", "Księgowość", 0, 0);
                }
            }
        }
    }
}
