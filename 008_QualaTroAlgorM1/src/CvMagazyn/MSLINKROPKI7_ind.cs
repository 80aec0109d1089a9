/*
 * Builds a row filter from two toolbar fields and the warehouse value read from panel field MI02,
 * then loads the matching mg_slin rows with statu false into the grid, ordered by indek, and
 * selects the first record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MSLINKROPKI7_ind : AlgorBase
	{
		public void A05()
		{
			T = ReadFieldPanel("MI02","magazyn");
			indeks = GetToolStripValue("MSLINKROPKI7","MSLINKROPKI7_ind");
			nazwa = GetToolStripValue("MSLINKROPKI7","MSLINKROPKI7_naz");
			// A leading "+" clears the value, so it adds no condition.
			if (StartsWith(indeks,"+")) indeks = "";
			if (StartsWith(nazwa,"+")) nazwa = "";
			indeks = ReplaceAsci(indeks,92,0);
			nazwa = ReplaceAsci(nazwa,92,0);
			// Doubling single quotes keeps the text inside its SQL literal.
			indeks = (indeks+"").Replace("'","''");
			nazwa = (nazwa+"").Replace("'","''");
			wh = "";
			// ~* is a case-insensitive regex match; "^" makes indeks match only at the start,
			// while nazwa may match anywhere.
			if (Length(indeks)>0)
			{
				if (Length(nazwa) > 0)
					wh = "indek ~* '^" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false ";
				else
					wh = "indek ~* '^" + indeks + "' and statu = false ";
			}
			else
			{
				if (Length(nazwa) > 0)
					wh = "nazwa ~* '" + nazwa + "' and statu = false ";
				else
					wh = "statu = false ";
			}
			// Limits rows to the id_mg_aslin of the warehouse whose text equals T[0].
			wh += "and id_mg_aslin =(select m.id_mg_aslin from mg_aslin a join mg_magazyny m " +
				"on m.id_mg_aslin = a.id and m.magazyn::text = '" + (ToString(T[0])+"").Replace("'","''") + "')";
			GridSelect("id, indek, nazwa,id_mg_jmiar","mg_slin",wh,"","","","indek");
			GridFirstRec();
		}
	}
}
