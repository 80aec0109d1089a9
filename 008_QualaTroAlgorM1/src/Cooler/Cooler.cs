/*
 * Declares seven object-typed fields on the partial COOLER class, an AlgorBase subclass.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Cooler
{
    public partial class COOLER : AlgorBase
    {
        /// <summary>
        /// Private by default and typed as object, so readers within COOLER must cast.
        /// </summary>
        object TIdVelsavik;
        object TIdVelsavikPoz;
        object TIdInd;
        object TIdKpr;
        object TIdMag;
        object TIdRej;
        object TIdTypVelsavik;
    }
}
