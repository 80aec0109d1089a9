/*
 * Declares the public parameterless constructor of the partial class XTBTRN, which derives from
 * AlgorBase.
 */
#pragma warning disable 1591
#pragma warning restore 1591


namespace QualaTro.Algor.F1.ExcelLorrorix
{
    using System.Windows.Forms;
    using Microsoft.CSharp.RuntimeBinder;
    using QualaTro.Algor.F1;

    public partial class XTBTRN : AlgorBase
    {
        #region ctor
        /// <summary>
        /// Empty body, but AlgorBase's parameterless constructor is still called implicitly.
        /// </summary>
        public XTBTRN()
        {
        }
        #endregion
    }
}
