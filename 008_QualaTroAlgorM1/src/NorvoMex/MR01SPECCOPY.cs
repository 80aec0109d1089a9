/*
 * Sets a Tahoma font and color, then draws the Polish prompt "Wybierz źródło" at position 160,40.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    using System.Windows.Forms;

    public class MR01SPECCOPY:AlgorBase
    { 
        public void A00()
        {
            font=Tabl("Tahoma",15,1);  
            color="78;65;135";
            DrawString("Wybierz źródło" , "font",color, 160, 40);  
        }
    }
}
