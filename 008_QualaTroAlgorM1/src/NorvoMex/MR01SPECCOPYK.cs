/*
 * A00 draws the "Atesty" caption at 200,40 and calls EditIsEdit with true for _kodkk; A01 repeats
 * that call without drawing, then sets panel MR01SPECCOPYK's current cell to _kodkk.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    using System.Windows.Forms;

    public class MR01SPECCOPYK:AlgorBase
    { 
        public void A00()
        {
            font=Tabl("Tahoma",15,1);  
            color="78;65;135";
            DrawString("Atesty" , "font",color, 200, 40);  
            EditIsEdit("_kodkk",true); 
        }
        public void A01()
        {
            EditIsEdit("_kodkk",true); 
            PanelSetCurrentCell("MR01SPECCOPYK","_kodkk");
        }
         
    }
}
