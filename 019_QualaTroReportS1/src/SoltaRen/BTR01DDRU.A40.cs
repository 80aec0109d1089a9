/*
 * Draws the fixed form of a printed protocol for accepting or transferring a fixed asset, with
 * rectangles first and the title and field labels on top of them. Only the third entry of TDane
 * changes the output, by choosing the title wording; every other value is constant.
 */
using QualaTro.Algor;
using QualaTro.Algor.Utils;
using System.Drawing.Printing;

namespace QualaTro.Report.S1.SoltaRen
{
    /// <summary>
    /// protokół przyjęcia lub przekazania środka trwałego BTR01DDRU
    /// </summary>
    public partial class BTR01DDRU: QualaTro.Algor.ReportBase
    {
        public void A40()
        {
            // The header block to the right: the outer box spans 89 to 189 across, and the smaller
            // boxes split it into the title area and a side column starting at 159.
            Draw("REC", 89, 7, 100, 27, 100, 100, 100);
            Draw("REC", 89, 7, 70, 13, 100, 100, 100);
            Draw("REC", 89, 7, 70, 13, 100, 100, 100);
            Draw("REC", 89, 20, 35, 14, 100, 100, 100);
            Draw("REC", 159, 7, 30, 27, 100, 100, 100);
            // The body boxes stack, so each top plus its height gives the next top: 36 + 35 = 71
            // and 91 + 28 = 119, with the third and fourth numbers read as width and height.
            Draw("REC", 14, 36, 175, 35, 100, 100, 100);
            Draw("REC", 14, 71, 175, 18, 100, 100, 100);
            Draw("REC", 14, 91, 88, 28, 100, 100, 100);
            Draw("REC", 102, 91, 87, 28, 100, 100, 100);
            Draw("REC", 14, 119, 88, 18, 100, 100, 100);
            Draw("REC", 102, 119, 87, 18, 100, 100, 100);
            Draw("REC", 14, 137, 65, 28, 100, 100, 100);
            Draw("REC", 79, 137, 46, 28, 100, 100, 100);
            Draw("REC", 79, 137, 46, 14, 100, 100, 100);
            Draw("REC", 125, 137, 64, 28, 100, 100, 100);
            Draw("REC", 14, 167, 175, 58, 100, 100, 100);
            Draw("STR", "PROTOKÓŁ", "Verdana", 13, 1, 0, 0, 0, 112, 7, 0);
            // Only the exact value "PT+" gives the acceptance wording. Any other value gives the
            // transfer wording, which is drawn at 113 instead of 116.
            if (TDane[2] == "PT+")
            {
                Draw("STR", "przyjęcia",  "Verdana", 11, 1, 0, 0, 0, 116, 11, 0);
            }
            else
            {
                Draw("STR", "przekazania",  "Verdana", 11, 1, 0, 0, 0, 113, 11, 0);
            }
            Draw("STR", "środka trwałego", "Verdana", 11, 1, 0, 0, 0, 108, 15, 0);
            // Field labels use size 9 and a fifth argument of 0, while the title lines use 1. Each
            // label sits about two units right of its box's left edge and just under its top, e.g.
            // box 102,91 gets its label at 104,92.
            Draw("STR", "Na podstawie:", "Verdana", 9, 0, 0, 0, 0, 16, 37, 0);
            Draw("STR", "przekazuje się:", "Verdana", 9, 0, 0, 0, 0, 16, 52, 0);
            Draw("STR", "środek trwały o niżej wymienionych cechach:", "Verdana", 9, 0, 0, 0, 0, 16, 67, 0);
            Draw("STR", "Nazwa:"  , "Verdana", 9, 0, 0, 0, 0, 16, 71, 0);
            Draw("STR", "KŚT"  , "Verdana", 9, 0, 0, 0, 0, 16, 92, 0);
            Draw("STR", "Wartość początkowa:", "Verdana", 9, 0, 0, 0, 0, 104, 92, 0);
            Draw("STR", "Nr inwentarzowy:", "Verdana", 9, 0, 0, 0, 0, 16, 120, 0);
            Draw("STR", "Umorzenie:", "Verdana", 9, 0, 0, 0, 0, 104, 120, 0);
            // Signature row: the attachment count label at 151 fills the lower half of the 79,137
            // box, since the half-height box there ends at 137 + 14 = 151.
            Draw("STR", "Przekazujący (podpis i pieczęć)" , "Verdana", 9, 0, 0, 0, 0, 16, 138, 0);
            Draw("STR", "Data:" , "Verdana", 9, 0, 0, 0, 0, 80, 138, 0);
            Draw("STR", "Ilość załaczników:", "Verdana", 9, 0, 0, 0, 0, 80, 151, 0);
            Draw("STR", "Przyjmujący (podpis i pieczęć)", "Verdana", 9, 0, 0, 0, 0, 126, 138, 0);
            Draw("STR", "Charakterystyka:" , "Verdana", 9, 0, 0, 0, 0, 16, 168, 0);
        }
    }
}
