/*
 * Opens the folder controller obtained through the inherited GetFolderController call whenever A00
 * runs.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1.AvZakup;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
