/*
 * Reads the material price rows for one specification and prints them as a table: a two-line
 * header once, then one row per price type.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PRR02SDRU4 : ReportBase
	{
		public void A53()
		{
			// Types 1 to 4 are relabelled N, N+Z, R and R+Z. Any other typ value comes out as
			// null.
			k1 = "\tSELECT case when typ=1 then 'N'\r\n            \t\t\t\t    when  typ=2 then 'N+Z'\r\n            \t\t\t\t    when typ=3 then 'R'\r\n            \t\t\t\t    when typ=4 then 'R+Z' end as typ,\r\n            \t\t\t\tcena_nosnych,\r\n            \t\t\t\tcena_laczacych,\r\n            \t\t\t\tcena_obramowania,\r\n            \t\t\t\tcena_bortnica,\r\n            \t\t\t\tcena_blachy_bocznej,\r\n            \t\t\t\tcena_listwy_ppak,\r\n            \t\t\t\tcena_maty,\r\n            \t\t\t\tcena_dodatki,\r\n            \t\t\t\tcena_uslugi,\r\n            \t\t\t\tcena_dodatki_l,\r\n            \t\t\t\tcena_uslugi_l\r\n            \t\tFROM kraty.kro_cena_materialu\r\n            \t\tWHERE id_kro_zlec_spec = :_id_spec\r\n            \t\tORDER BY typ\r\n                  ";
			SqlSetCommand(k1);
			SqlAddParameterT<long>("_id_spec",T[0]);
			// Query slot 3 must match the slot read by SqlRead in the loop below.
			SqlOpenQuery(3);
			
			dynamic sqlQueryValue;
			while (SqlRead(3, out sqlQueryValue))
			{
				// nag_53 is cleared after the header, so the header prints only before the first
				// row and is skipped entirely when no rows return. It is never set back to true
				// here.
				if (nag_53)
				{
					DruP("k21","Rodzaj","Cena   ","Cena     ","Cena    ","Cena   ","Cena ", "Cena","Cena","Cena    ","Cena  ","Cena     ","Cena");
					DruP("k22","","nośnych","łączących","obramow.","bortnic","blach","PP  ","maty","dodatków","usług","dodatków l","usług l");
					nag_53 = false;
				}
				// Indexes 0 to 11 are the type label followed by the eleven prices in SELECT
				// order, matching the twelve header columns.
				DruP("k01",sqlQueryValue[0],sqlQueryValue[1],sqlQueryValue[2],sqlQueryValue[3],sqlQueryValue[4],sqlQueryValue[5],
					sqlQueryValue[6],sqlQueryValue[7],sqlQueryValue[8],sqlQueryValue[9],sqlQueryValue[10],sqlQueryValue[11]);
			}
			// Runs after the loop even when no rows were read.
			LineMove(2,"k01");
		}
	}
}
