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
        /// <summary>Query table the delete guard and printer lookup (TR01.A11_A13_A37.cs) use.</summary>
        private const int _SQL = 0;
    }
}
