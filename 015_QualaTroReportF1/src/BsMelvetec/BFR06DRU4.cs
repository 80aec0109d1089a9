/*
 * Reads a company header row, then opens a query over a set-returning function that yields
 * counterparty, balance and document rows.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.BsMelvetec
{
    public partial class BFR06DRU4 : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1, nazwa2 FROM iksys.v_firma_naglowek ", 0);
            SqlOpenQuery(0);

			// The header result is read here, before query slot 0 is reopened for the function
			// call below.
			TFIRMA  = ReadSelect(0);
            // The column definition list after x is required because the function returns untyped
            // records.
            s1 = @"
                    select * from zalacznik_15_s( :_rok::integer, :_mc::integer ) x (lp integer, kontrahent text, kwota_salda numeric, nr_dokumentu text, kwota_dokumentu numeric, saldo_potwierdzone text, forma_uzgodnienia_salda text, blad text);	
                ";
            SqlSetCommand(s1);
            SqlAddParameter("_rok", GR[0]);
            SqlAddParameter("_mc", GR[1]);
            SqlOpenQuery(0);
        }
    }
}
