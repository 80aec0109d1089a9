#region



#endregion

namespace QualaTro.Algor.S1.AvSrodki
{
    public partial class TR01 : AlgorBase
    {
        /// <summary>
        /// Dynamic and null until assigned.
        /// </summary>
        private dynamic KJ;
        private dynamic popraw_numer;
        /// <summary>Query table the delete guard and printer lookup (TR01.7.cs) use.</summary>
        private const int _SQL = 0;
    }
}
