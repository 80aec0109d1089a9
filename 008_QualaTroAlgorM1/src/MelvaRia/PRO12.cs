/*
 * A00 calls EditIsEdit with true for eight field names, then draws a fixed heading through
 * DrawString.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO12 : AlgorBase
    {
        public void A00()
        {
            EditIsEdit("pracownik", true);
            EditIsEdit("maszyna", true);
            EditIsEdit("projekt", true);
            EditIsEdit("zamowienie", true);
            EditIsEdit("maszyna_t", true);
            EditIsEdit("projekt_t", true);
            EditIsEdit("zamowienie_t", true);
            EditIsEdit("kodkreskowy", true);

            this.font = Tabl("Tahoma", 22, 1);
            // The colour is a string of three semicolon-separated numbers, stored in a field and
            // passed to DrawString.
            this.color = "78;65;135";
            DrawString("Czas pracy na maszynach", "font", this.color, 450, 60);

        }

    }
}
