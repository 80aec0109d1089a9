/*
 * Reads parameters from the form, stops with a message if any of six required values is empty, and
 * asks the user to confirm. On confirmation it runs modulf1.przepisz_dowody once under a progress
 * indicator, then refreshes the KR01 grid and shows a completion message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKF11O : AlgorBase
	{
		/// <summary>
		/// Set on every run that passes validation to whether "sto" equals "Tak", then sent as the
		/// :op bool.
		/// </summary>
		private dynamic storno;

		public void A00()
		{
			string col = GetValue("sto");
			string val = GetValueC("sdn");
			r1 = GetValue("rok_o");
			m1 = GetValue("mc_o");
			k1 = GetValue("ksiegi_o");
			r2 = GetValue("rok_n");
			string val2 = GetValue("mc_n");
			k2 = GetValue("ksiegi_n");
			sd_o = GetValueC("sdo");
			string text = GetValue("ndowo1");
			string text2 = GetValue("ndowo2");
			ddow = GetValue("d_velsavik");
			dvat = GetValue("d_vat");
			dterm = GetValue("d_term");
			// Only these six are checked; val, sd_o, text, text2 and the three d values may still
			// be empty.
			if (IsEmpty(r1) || IsEmpty(m1) || IsEmpty(k1) || IsEmpty(r2) || IsEmpty(val2) || IsEmpty(k2))
			{
				ShowM("Uzupełnij najpierw parametry", "Komunikat", 0, 2);
				return;
			}
			if (col == "Tak")
			{
				storno = true;
			}
			else
			{
				storno = false;
			}
			y = ShowM("Czy przepisać wybrane dokumenty księgowe ?", "Komunikat", 4, 1);
			// Any result other than 6 returns before the progress indicator starts or any SQL
			// runs.
			if (!(y == 6))
			{
				return;
			}
			ProgressStart();
			// Postgres replace strips spaces from both number values before integer conversion;
			// d1, d2, d3 go in as one text array in that order.
			SqlSetCommand(" SELECT modulf1.przepisz_dowody(valid_smallint(:r1::text,'0')::int2,valid_smallint(:m1::text,'0')::int2,valid_smallint(:k1::text,'0')::int2,valid_smallint(:r2::text,'0')::int2,valid_smallint(:m2::text,'0')::int2,valid_smallint(:k2::text,'0')::int2,:sdo::text,:sdn::text,valid_integer(replace(:ndo1,' ','')::text,'0')::integer,valid_integer(replace(:ndo2,' ','')::text,'0')::integer,:op::bool,array[:d1,:d2,:d3]::text[]);", 0);
			SqlAddParameterT<string>("r1", r1);
			SqlAddParameterT<string>("m1", m1);
			SqlAddParameterT<string>("k1", k1);
			SqlAddParameterT<string>("r2", r2);
			SqlAddParameterT<string>("m2", val2);
			SqlAddParameterT<string>("k2", k2);
			SqlAddParameterT<string>("sdo", sd_o);
			SqlAddParameterT<string>("ndo1", text);
			SqlAddParameterT<string>("ndo2", text2);
			SqlAddParameterT<string>("sdn", val);
			SqlAddParameter("op", storno);
			SqlAddParameterT<string>("d1", ddow);
			SqlAddParameterT<string>("d2", dvat);
			SqlAddParameterT<string>("d3", dterm);
			SqlOpenDml();
			ProgressStop();
			GridRefreshMyForm("KR01");
			ShowM("Przepisanie zakończone.", "Komunikat", 0, 0);
		}
	}
}
