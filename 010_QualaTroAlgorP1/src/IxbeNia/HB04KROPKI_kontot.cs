/*
 * Loads rows of kadry.kartypracyzlec into the grid, filtered by the toolbar's year and account
 * prefix, then moves to the first record.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB04KROPKI_kontot : AlgorBase
    {
        public void A05()
        {
			wh = "";
			konto = GetToolStripValue("HB04KROPKI", "HB04KROPKI_kontot");
			_rok = GetToolStripValue("HB04", "HB04_rok");
			// A leading "+" clears the account, leaving the filter empty so every row loads.
			if (StartsWith(konto, "+")) konto = "";
			// A null rok_end counts as 2099 and rok=0 matches any year; "~ '^'" matches the
			// account as a prefix.
			_konto = true; if (konto == "") _konto = false; if (_konto) wh = "( '" + Convert.ToString((object)ToString(_rok)).Replace("'", "''") + "' between rok and coalesce(rok_end,2099) or rok=0) and konto ~ '^" + Convert.ToString((object)konto).Replace("'", "''") + "'";
			GridSelect("*", "kadry.kartypracyzlec", wh, "", "", "", "case when id<0 then 0 else 1 end,zlec_typ,konto,opis");
			GridFirstRec();
		}
	}
}
