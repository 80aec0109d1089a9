/*
 * A00 follows the PRO12 setup with four field names, then draws its heading.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO16 : AlgorBase
    {
        public void A00()
        {
            EditIsEdit("pracownik", true);
            EditIsEdit("ciecie", true);
            EditIsEdit("ciecie_t", true);
            EditIsEdit("kodkreskowy", true);

            this.font = Tabl("Tahoma", 22, 1);
            this.color = "78;65;135";
            // The heading is drawn at x 500, not the 450 used by PRO12 and PRO14.
            DrawString("Czas cięcia", "font", this.color, 500, 60);
        }

    }
}
