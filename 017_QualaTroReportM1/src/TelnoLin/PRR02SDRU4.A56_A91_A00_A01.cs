/*
 * Prints a calculation report for one specification. A00 resets the per-section header flags,
 * reads the master record into T, names the report and runs sections A51 to A56 in order. A56
 * lists the specification's parameters, and A91 draws the title block with the specification name.
 */
namespace QualaTro.Report.M1.TelnoLin
{
	using QualaTro.Algor;
	using System.Dynamic;

	public partial class PRR02SDRU4 : ReportBase
	{
		public void A56() // parametry klasy
		{
			p1 = @"	
                    SELECT display,
                           wartosc
             	 	FROM kraty.kro_zlec_parametry
            		WHERE id_kro_zlec_spec = :_id_spec
            		ORDER BY case when typ = 'OG' then 1 else 2 end, grupa, lporz
                 ";
			SqlSetCommand(p1);
			// T[0] is the "id" field read in A00, so A00 must run first.
			SqlAddParameterT<long>("_id_spec", T[0]);
			SqlOpenQuery(6);
			dynamic e;
			while (SqlRead(6, out e))
			{
				// nag_56 is reset in A00, so the two header lines print once per run, and only if
				// the query returns a row.
				if (nag_56)
				{
					DruP("n21", "Parametr", "Wartość");
					DruP("n22", "", "");
					nag_56 = false;
				}
				DruP("n01", e[0], e[1]);
			}
			LineMove(2, "n01");
		}

		public void A91()
		{
			SqlSetCommand(" SELECT nazwa FROM kraty.kro_zlec_spec WHERE id = :_id_spec ");
			SqlAddParameterT<long>("_id_spec", T[0]);
			SqlOpenQuery();
			NAZ = (object[])ReadSelect(0);

			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Kalkulacja dane Excel";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0");
			Draw("STR", NAZ[0], "Verdana", 10, 1, 0, 0, 0, 70, 25, 0);
			LineMove(1, 5);
		}

		public void A00()
		{
			nag_51 = true;
			nag_52 = true;
			nag_53 = true;
			nag_54 = true;
			nag_55 = true;
			nag_56 = true;
			RaportParT = raportPar;

			// T holds id and id_kro_zlec in that order.
			T = (object[])ReadFieldMaster(
				"id",
				"id_kro_zlec");

			raport = "PRR02SDRU4";

			Header(raport, 91);

			A51();
			A52();
			A53();
			A54();
			A55();
			A56();
			return;
		}

		public void A01()
		{
			y = 1;
			return;
		}
	}
}
