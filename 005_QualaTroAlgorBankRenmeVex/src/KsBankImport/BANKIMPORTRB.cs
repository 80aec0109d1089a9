/*
 * Runs every import algorithm configured for the bank selected in the toolbar. Each joined bank
 * and import row is copied into TBank, and then the algorithm named in its algor column plus the
 * suffix RB is run. A closing message reports i_dopisanych.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.KsBankImport
{
    public class BANKIMPORTRB : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            p = GetToolStripValue("BF01", "BF01_id_sl_bank");
            // Reset before the loop. This method never increments it, so the reported count comes
            // from the algorithms run below.
            i_dopisanych = 0;

            // The coalesce calls turn a null path or file into an empty string. Rows come in
            // import id order, which sets the order in which the algorithms run.
            s1 = @"
            		SELECT bank.id, 
                           bank.bank1, 
                           bank.bank2, 
                           bank.bank3, 
                           imp.algor, 
                           coalesce(imp.path,''),
                           coalesce(plik,'')
            		FROM sl_bank bank
            		JOIN ks_import imp ON bank.id = imp.id_sl_bank AND bank.id = :idd
            		ORDER BY imp.id
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("idd", p);

            SqlOpenQuery(0);

            dynamic sda01;
            while ( SqlRead(out sda01) )
            {
                TBank= TablCopy(sda01);

                // Index 4 is imp.algor, so an algor value of X runs the algorithm named XRB.
                RunAlgor(this, sda01[4]+"RB", 0);
            }

            ShowM("Import rachunków zakończony, dopisanych " + ToString(i_dopisanych), "Import wyciagów bankowych", 0, 0);
        }
    }
}
