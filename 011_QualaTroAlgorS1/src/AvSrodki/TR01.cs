#region


using QualaTro.Algor.S1.Helper;

#endregion

namespace QualaTro.Algor.S1.AvSrodki
{
    public partial class TR01 : AlgorBase
    {
        /// <summary>
        /// Typed as object and null until assigned, so readers must cast.
        /// </summary>
        private object KJ;
        private object popraw_numer;
    }
}
