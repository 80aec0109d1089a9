/*
 * Gives this AlgorBase-derived partial class a public parameterless constructor that adds no
 * setup.
 */
using System.Data.SqlClient;
using System.Windows.Forms;



namespace QualaTro.Algor.M1.CvSprzedaz
{
   public partial class SR01POZ_id_mg_slin : QualaTro.Algor.AlgorBase
    {
		#region Constructors
		/// <summary>
		/// Only the implicit base constructor call runs.
		/// </summary>
		public SR01POZ_id_mg_slin() {}
        #endregion

        #region Event handlers
		#endregion
        
    }
}
