using System.Diagnostics.CodeAnalysis;

namespace QualaTro.Algor.M1.SprzFunkcje
    {
    #region MGPRZEPISANIEFAKTURONE

    /// <summary>
    /// Zakonfigurowanie algorytmu jako proceduremenu
    /// </summary>
    public partial class MGPRZEPISANIEFAKTURONE : AlgorBase
        {
        #region MGPRZEPISANIEFAKTURONE        -  Konstruktor
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public MGPRZEPISANIEFAKTURONE()
            {
            }
        #endregion MGPRZEPISANIEFAKTURONE        -  Konstruktor

        }
    #endregion MGPRZEPISANIEFAKTURONE
    }
