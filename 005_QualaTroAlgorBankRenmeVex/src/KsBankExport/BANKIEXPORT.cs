/*
 * Finds each distinct pairing of export algorithm and bank that occurs among transfers of active
 * banks with status '1', runs that algorithm once per pairing, then reloads the grid of active
 * transfers.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.BankRenmeVex.KsBankExport
{
	public class BANKIEXPORT: AlgorBase
	{
		public void A00( )
        {

			s1 =  @"
            		SELECT ex.algor, b.kods, b.opis
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id
            		GROUP BY ex.algor, b.kods, b.opis
            	";
            SqlSetCommand(s1);

            SqlOpenQuery(1);

            // The date and file name are read once, before the loop, so every algorithm run in
            // this call sees the same values.
            data = GetToolStripValue("ZR05", "ZR05_data_p");

            nazwa_pliku = GetToolStripValue("ZR05", "ZR05_plik_p");

            dynamic row;

            while (SqlRead(1, out row))
            {
                nazwa_rachunku = row[1] + " " + row[2];
                // row[0] is the algor column; nazwa_rachunku is set just before, so the called run
                // gets this row's bank.
                RunAlgor(this, row[0], 0);
            }

            GridSelect( "*", "ks_przelew", "stat=true", "", "", "", "nr_przelewu"  );
        }
	}
}
