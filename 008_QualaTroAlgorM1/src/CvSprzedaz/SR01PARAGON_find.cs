/*
 * Filters the SR01PARAGON grid by the toolbar search text, which is matched as a PostgreSQL
 * regular expression against nr_paragonu cast to text.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01PARAGON_find : AlgorBase
	{
		public void A03()
		{
			base.find = base.GetToolStripValue("SR01PARAGON", "SR01PARAGON_find");
			// With no search text, the filter lets every row of temp_paragon through.
			base._where = " true ";
			if (Length(base.find) > 0)
			{
				dynamic variable3 = ToString(base.find);
				// Doubling single quotes keeps the text inside the SQL literal.
				variable3 = variable3.Replace("'", "''");
				base._where = " nr_paragonu::text~'" + variable3 + "'";
			}
			base._select = " * ";
			base._from = " temp_paragon   ";
			base._order = " rok_kal,mc_kal,id_mg_rejestry, d_dowodu ";
			this.GridSelect("SR01PARAGON", base._select, base._from, base._where, "", "", "", base._order);
		}
	}
}
