/*
 * Action A00 sizes the picture to 400 by 600, then draws one Polish heading string in a Verdana
 * size 9 font and a set color.
 */
using QualaTro.Algor;



namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02CMO : AlgorBase
    {
        public  void  A00()
        {
            PictureSize( 400, 600 );
            font =Tabl( "Verdana", 9, 0 );
            color = "128;48;16";
            DrawString( "Obliczenie ceny materiałów", "font", color, 20, 10 )     ;
            return;
        }	//A	/PRR02CMO/A00/

    }

}
