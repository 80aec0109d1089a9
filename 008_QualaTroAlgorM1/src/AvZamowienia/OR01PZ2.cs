/*
 * Switches the OR01PZ2 panel between two price columns depending on a value read from the OR01
 * panel, and blocks the operation with a message when the OR01PZ1 panel's value is empty.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class OR01PZ2 : AlgorBase
    {
        public void A01()
        {
            this.T = (object[])this.ReadFieldPanel(new[] { "OR01", "id", "id_ks_waluta" });
            this.TName = this.Tabl("cena0");
            this.TName1 = this.Tabl("cena0w");
            // The two columns always get opposite flags, and the flags swap when the second value
            // read is filled.
            if (this.IsEmpty(this.T[1]))
            {
                this.HideColumnPanel("OR01PZ2", false, this.TName);
                this.HideColumnPanel("OR01PZ2", true, this.TName1);
            }
            else
            {
                this.HideColumnPanel("OR01PZ2", true, this.TName);
                this.HideColumnPanel("OR01PZ2", false, this.TName1);
            }
        }

        public void A06()
        {
            this.T = (object[])this.ReadFieldPanel(new[] { "OR01PZ1", "id_mg_magazyny" });
            if (this.IsEmpty(this.T[0]))
            {
                this.ShowM("Uzupełnij magazyn !!!", "Zamówienia", 0, 2);
                // Only cleared here; when the value is present, result keeps its earlier value.
                this.result = false;
            }
        }
    }
}
