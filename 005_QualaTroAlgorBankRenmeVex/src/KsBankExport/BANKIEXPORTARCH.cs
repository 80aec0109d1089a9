/*
 * Asks for confirmation and, only when the dialog returns 6, marks every transfer with status '2'
 * inactive, then reloads the active-transfer grid.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.BankRenmeVex.KsBankExport
{
	public class BANKIEXPORTARCH: AlgorBase
	{
		public void A00( )
        {
			k = ShowM("Czy przenieść wyeksportowane przelewy do archiwum ?", "Przelewy", 4, 1  );

            if (k == 6)
            {
                SqlSetCommand(" UPDATE ks_przelew set stat = false WHERE status = '2' ", 0  );
                SqlOpenDml();
                GridSelect( "*", "ks_przelew", "stat=true", "", "", "", "nr_przelewu"  );
               
            }
        }
	}
}
