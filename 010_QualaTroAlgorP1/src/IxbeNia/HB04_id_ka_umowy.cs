/*
 * Finds the contract id that applies on a chosen day and writes it back to the form before running
 * HB04 step 3, building the day from toolbar year and month plus a combo or stored day.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Dynamic;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
	{
	// -------------------------------------------------------

	public class HB04_id_ka_umowy : AlgorBase
		{
		// -------------------------------------------------------

		public void A03()
			{
#line 3 ".IN.cs"
			T.id_ka_umowy		= ReadField("id_ka_umowy");

#line 4 ".IN.cs"
			T.dzien				= ReadField("dzien");

#line 6 ".IN.cs"
			r					= GetToolStripValue("HB04","HB04_rok");

#line 7 ".IN.cs"
			m					= GetToolStripValue("HB04","HB04_mc");

#line 8 ".IN.cs"
			d					= ReadCombo("CBDZIEN");

#line 10 ".IN.cs"
			// An empty day combo falls back to the stored dzien field, so a date can still be
			// built.
			if (d=="")
				d=T.dzien;

#line 13 ".IN.cs"
			// Year, month and day are joined with hyphens as text; valid_data also receives a
			// fallback date string.
			SqlSql(" SELECT valid_data(:r::text||'-'||:m::text||'-'||:d::text,'1900-01-01'::text) ");
			SqlAddParameterT( "r",r);
			SqlAddParameterT( "m",m);
			SqlAddParameterT( "d",d);

#line 14 ".IN.cs"
			SqlOpenQuery(0);

#line 15 ".IN.cs"
			D					= ReadSelect();

#line 17 ".IN.cs"
			// Depends on D.valid_data read above, so this query must follow the first.
			SqlSql(" SELECT kadry.karty_pracy_umowa(:_id_ka_umowy::bigint,:_data::date) ");
			SqlAddParameterT( "_id_ka_umowy",(object)T.id_ka_umowy);
			SqlAddParameterT( "_data",(object)D.valid_data);

#line 20 ".IN.cs"
			SqlOpenQuery(0);

#line 21 ".IN.cs"
			U					= ReadSelect();


#line 22 ".IN.cs"
			// Overwrites id_ka_umowy with the looked-up value before step 3 uses it.
			SaveField("id_ka_umowy",U.karty_pracy_umowa);

#line 24 ".IN.cs"
			RunAlgor("HB04",3);
			}
		// -------------------------------------------------------
		}
	}
