/*
 * Runs every bank-statement import declared for the bank picked in the toolbar combo, then shows
 * the staged results. A00 opens the bank's import rows twice: once read into TBank so the bank id
 * is at hand early, and once left open in slot 9 as a cursor walked near the end. Before that walk
 * it fills shared base fields: the 'BP' and 'BW' ids, the highest ndowo for each, the current
 * database user, and empty header, line and posting arrays. Each cursor row then becomes TBank and
 * its algor column goes to RunAlgor. Afterwards ks_bank_temp is shown for the bank, and for one
 * firm id the file can be moved to an archive folder.
 */
using System;

namespace QualaTro.Algor.BankRenmeVex.KsBankImport {
    public class BANKIMPORT : AlgorBase {
        /// <summary>
        /// Set in A00 to true only when the bank has at least one ks_import row; it chooses between
        /// running the imports and the "no declaration" message.
        /// </summary>
        private dynamic run_alg;
        
        public BANKIMPORT()
        {
        }
        
        public void A00()
        {
            // The tool combo gives its value as text; the import routines pass p on as the bank's id.
            this.p = ToInt((object)base.GetToolStripValue("BF01", "BF01_id_sl_bank"));
            // Column order matters downstream: index 0 is the bank id used in the ndowo queries,
            // and index 4 is imp.algor, which the loop passes to RunAlgor.
            base.s1 = "\r\n            \t\tSELECT b.id, \r\n                           b.bank1, \r\n                           b.bank2, \r\n                           b.bank3, \r\n                           imp.algor, \r\n                           coalesce(imp.path,''), \r\n                           coalesce(b.id_ks_waluta,0), \r\n                           coalesce(b.nr_tabeli,0), \r\n                           coalesce(plik,'')\r\n            \t\tFROM sl_bank b\r\n            \t\tJOIN ks_import imp ON b.id = imp.id_sl_bank AND b.id = :idd\r\n            \t\tORDER BY imp.id\r\n            \t";
            SqlSetCommand(base.s1);
            SqlAddParameterT<Int64>("idd", this.p);
            base.SqlOpenQuery(10, null);
            base.TBank = base.ReadSelect(10);
            // TBank is already filled from slot 10, so the identical query is opened again in slot
            // 9 and left open; the loop below reads every row from it.
            base.s1 = "\r\n            \t\tSELECT b.id, \r\n                           b.bank1, \r\n                           b.bank2, \r\n                           b.bank3, \r\n                           imp.algor, \r\n                           coalesce(imp.path,''), \r\n                           coalesce(b.id_ks_waluta,0), \r\n                           coalesce(b.nr_tabeli,0), \r\n                           coalesce(plik,'')\r\n            \t\tFROM sl_bank b\r\n            \t\tJOIN ks_import imp ON b.id = imp.id_sl_bank AND b.id = :idd\r\n            \t\tORDER BY imp.id\r\n            \t";
            SqlSetCommand(base.s1);
            SqlAddParameterT<Int64>("idd", this.p);
            base.SqlOpenQuery(9, null);
            // IsSelect reflects the slot 9 query just opened, so a bank with no ks_import rows
            // goes straight to the message at the end.
            if (base.IsSelect) this.run_alg = true; else this.run_alg = false;
            if (this.run_alg)
            {
                // With mc equal to 1, ks_przepisz_all runs for the current year and books before
                // any lookups read from the database.
                if (base.mc == 1)
                {
                    base.SqlSetCommand(" SELECT iksys.ks_przepisz_all( :_r::smallint, :_k::smallint )", 0);
                    base.SqlAddParameter<Int16>("_r", base.rok);
                    SqlAddParameter("_k", base.ksiegi);
                    base.SqlOpenDml();
                }
                // TBp[0] and TBw[0] hold the sl_sd ids that the ndowo queries below filter on.
                base.SqlSetCommand("SELECT id, koszty FROM sl_sd WHERE rok = :r AND sd = 'BP' AND ksiegi = :k ", 0);
                base.SqlAddParameter<Int16>("r", base.rok);
                SqlAddParameter("k", base.ksiegi);
                base.SqlOpenQuery(1, null);
                base.TBp = base.ReadSelect(1);
                base.SqlSetCommand("SELECT id, koszty FROM sl_sd WHERE rok = :r AND sd = 'BW' AND ksiegi = :k ", 0);
                base.SqlAddParameter<Int16>("r", base.rok);
                SqlAddParameter("k", base.ksiegi);
                base.SqlOpenQuery(2, null);
                base.TBw = base.ReadSelect(2);
                // The coalesce gives 0 when the bank has no lines of that type in the year; if the
                // highest existing ndowo is 57, num_bp becomes 57.
                base.s4 = "\r\n            \t\t\tSELECT coalesce(max(poz.ndowo),0)\r\n            \t\t\tFROM ks_bank_poz poz\r\n            \t\t\tJOIN ks_bank b ON poz.id_ks_bank = b.id AND id_sl_sd= :bp\r\n            \t\t\tAND id_sl_bank = :ban and poz.rok = :r\r\n            \t\t";
                SqlSetCommand(base.s4);
                SqlAddParameter("bp", this.TBp[0]);
                SqlAddParameter("ban", this.TBank[0]);
                base.SqlAddParameter<Int16>("r", base.rok);
                base.SqlOpenQuery(5, null);
                base.TBpNum = base.ReadSelect(5);
                base.num_bp = this.TBpNum[0];
                // The same text in s4 is reused with the 'BW' id, so num_bw is found the same way
                // as num_bp.
                SqlSetCommand(base.s4);
                SqlAddParameter("bp", this.TBw[0]);
                SqlAddParameter("ban", this.TBank[0]);
                base.SqlAddParameter<Int16>("r", base.rok);
                base.SqlOpenQuery(6, null);
                base.TBwNum = base.ReadSelect(6);
                base.num_bw = this.TBwNum[0];
                base.SqlSetCommand(" SELECT current_user ", 0);
                base.SqlOpenQuery(4, null);
                base.TUs = base.ReadSelect(4);
                // Header, line and posting arrays start with NULL in every slot, so the import
                // routines fill fixed-width rows.
                base.TGlowka = base.Tabl(new Object[] { base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL });
                base.TPoz = base.Tabl(new Object[] { base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL });
                base.TDekr = base.Tabl(new Object[] { base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL, base.NULL });
                dynamic row;
                while (base.SqlRead(9, out row))
                {
                    // Each import row replaces TBank before its algorithm runs; the query filters
                    // on one bank id, so TBank[0] stays the same across iterations.
                    this.TBank = TablCopy(row);
                    RunAlgor(row[4], 0);
                }
                // The filter is built from p rather than TBank, and the grid is ordered by nr_rap.
                base.wh = "id_sl_bank = " + ToString(this.p);
                GridSelect("*", "ks_bank_temp", this.wh, "", "", "", "nr_rap");
                if (base.idfirm == "PBI")
                {
                    // Only in this branch is the user asked about archiving; a reply other than 6
                    // leaves the file in place and ends A00 without another message.
                    this.k = base.ShowM("Import wyciągów zakończony. Przenieść plik do archiwum?", "Import wyciagów bankowych", 4, 1);
                    if (this.k == 6)
                    {
                        String text = base.DirectoryName;
                        text = text + "$" + base.FileName;
                        String text2 = base.DirectoryName;
                        text2 = text2 + "$archiwum$" + base.FileName;
                        // ASCII 36 is '$' and 92 is '\', so for DirectoryName "D:\in" and FileName
                        // "a.txt" the target path becomes "D:\in\archiwum\a.txt".
                        text = base.ReplaceAsci(text, 36, 92);
                        text2 = base.ReplaceAsci(text2, 36, 92);
                        base.MoveFile(text, text2);
                        return;
                    }
                }
                else
                {
                    base.ShowM("Import wyciągów zakończony", "Import wyciagów bankowych", 0, 0);
                    return;
                }
            }
            else
            {
                // Reached only when the slot 9 query returned no rows, so no import routine ran.
                base.ShowM("Brak deklaracji dla importu!", "Bank", 0, 2);
            }
        }
    }
}
