/*
 * Looks up the register's account variant via the master-of-master record, reads that variant's
 * module 'S' column mappings, and for mappings whose lookup query uses :sub4 binds the row's sub4
 * value and sets the grid column's caption and combo source.
 */
using System;
using System.Data.Common;
using Microsoft.Win32;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.Remoting;
using QualaTro.Algor;
using System.Windows.Forms;
using TabControl = System.Windows.Forms.TabControl;
using Label = System.Windows.Forms.Label;
using Button = System.Windows.Forms.Button;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class xxSR01POZ_sub4 : AlgorBase
	{
		public void A03()
		{
			T = (object[])ReadField("sub1", "sub2", "sub3", "sub4");
			// T1[0] is the register id, T1[2] the year and T1[3] the books.
			T1 = (object[])ReadFieldMasterMaster("id_mg_rejestry", "id", "rok", "ksiegi");
			SqlSetCommand(" SELECT wariant FROM mg_rejestry WHERE id=:id_r ");
			SqlAddParameter("id_r", T1[0]);
			SqlOpenQuery();
			TWar = (object[])ReadSelect();
			if (!IsEmpty(TWar[0]))
			{
				// Column 2 (selek) is a lookup query: for analityki starting with "A:" it uses
				// sl_anal's field and _from, otherwise that analytic's subanalytic codes for the
				// year.
				s1 = @"
            			SELECT mapping_name,nazwa,
            			case when analityki~'^A:' then
            			'select '||a.field||' as v,'||a.field||' as k,a.opis as o from '||a._from||' a'
            			else
            			'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on
            			a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2
            			end as selek,a.*
            			FROM ks_wariant_kont k
            			left join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi
            			where wariant=trim(:war) AND modul='S' order by mapping_name
            		";
            	SqlSetCommand(s1);
				SqlAddParameter("war", TWar[0]);
				SqlAddParameter("_rok", T1[2]);
				SqlAddParameter("_ksiegi", T1[3]);
            	SqlOpenQuery(1);
	            TL = (Object[])ReadSelect(1);
	            licz = 1; zam = "";
				if (IsSelect)
				{
					CurRecordZero(1);
					dynamic sh;
		            while (SqlRead(1, out sh))
		            {
		            	TL = sh;
		            	if(!IsEmpty(sh[0]))
		            	{
		            		// Mappings without a name or without :sub4 in their query are skipped.
		            		if(Contains(sh[2], ":sub4"))
		            		{
		            			sh[2] = BindLiteral((object)sh[2], ":sub4", T[3]);
			            		TextColumn(sh[0],sh[1]);
			            		GridSetComboSelect(sh[0],sh[2]);
		            		}
		            	}
		            }
				}
			}
		}

		/// <summary>
		/// Example: O'Brien becomes 'O''Brien'; a quoted ':sub4' matches whole, so it isn't quoted
		/// twice, and the evaluator keeps any $ in the value literal.
		/// </summary>
		private static string BindLiteral(object query, string name, object value)
		{
			string literal = "'" + Convert.ToString(value).Replace("'", "''") + "'";
			string pattern = "'" + Regex.Escape(name) + "'|" + Regex.Escape(name);
			return Regex.Replace(Convert.ToString(query), pattern, m => literal);
		}
	}
}
