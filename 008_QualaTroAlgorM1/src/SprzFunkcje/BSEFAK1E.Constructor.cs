/*
 * Part of an AlgorBase subclass that adds an empty constructor and four public string fields.
 */
using System.Windows;
using QualaTro.Algor.M1.SprzFunkcje;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class BSEFAK1E :AlgorBase
    {
        public BSEFAK1E()
        {
        }

		/// <summary>
		/// Each field starts as an empty string rather than null.
		/// </summary>
		public  string nip_pef ="",
						 regon_pef ="",
						 login_pef="",
						 haslo_pef =""	;
	}    
}
