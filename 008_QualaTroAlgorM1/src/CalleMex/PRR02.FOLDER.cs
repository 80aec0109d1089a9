/*
 * A00 only opens the folder controller returned by the inherited GetFolderController.
 */
using QualaTro.Algor;



namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02_FOLDER : AlgorBase
    {
        public  void  A00()
        {
            GetFolderController().Open();
            return;
        }	//A	/PRR02_FOLDER/A00/
    }

}
