/*
 * Filters the drawings grid by the toolbar search text, matched case-insensitively as a regular
 * expression against client number, file name and project name.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO11F_find:AlgorBase//PRO11.Find
	{
		public void A03()
		{
			find=GetToolStripValue("PRO11F","PRO11F_find");

			// A lone quantifier or parenthesis is not a complete regular expression, so the grid
			// is left unchanged.
			if(find=="+" || find=="*" || find=="(" || find==")") return;

			// An empty search keeps this filter, which shows every row.
			wh=" true ";
			// Backslashes are doubled for the E'' string escape and single quotes are doubled so
			// the text stays inside the SQL literal.
			string pattern=Convert.ToString((object)find).Replace("\\","\\\\").Replace("'","''");
			if(Length(find)>0)wh="coalesce(nr_klient,'')~*E'" + pattern + "' or coalesce(nazwa_pliku,'')~*E'" + pattern + "' or coalesce(nazwa_projektu,'')~*E'" + pattern + "' ";

			_select=" * ";
			GridSelect(this,_select," produkcja.wiazki_rysunki ",wh,"","","","id");
		}
	}
}
