/*
 * A00 follows the PRO12 setup with four field names, then draws its heading.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO14 : AlgorBase
    {
        public void A00()
        {
            EditIsEdit("pracownik", true);
            EditIsEdit("projekt", true);
            EditIsEdit("projekt_t", true);
            EditIsEdit("kodkreskowy", true);

            // The font and colour values match PRO12; only the title text differs, at the same
            // 450, 60 position.
            this.font = Tabl("Tahoma", 22, 1);
            this.color = "78;65;135";
            DrawString("Czas pracy montażyści", "font", this.color, 450, 60);
        }

    }
}
