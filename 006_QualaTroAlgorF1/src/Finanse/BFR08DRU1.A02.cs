/*
 * Asks the user whether to generate an analytical xls report for the current record. If they
 * agree, it reads branch naming from the first configuration row, builds an rb_spec query for that
 * record's id and opens it in Excel. The Excel call gets a file name and header parameters built
 * from the record fields.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
	public partial class BFR08DRU1 : AlgorBase
	{

		public void A02()
		{
			// Nothing happens unless the current set has at least one record.
			il = RecCount();

			if (il > 0)
			{
				s0 = " \n                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 \n                       FROM iksys.nf_cnf n\n                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id\n                       ORDER BY n.id \n                       LIMIT 1\n                     ";
				SqlSetCommand(s0);
				SqlOpenQuery();

				// oddz holds idoddz and the two name lines of the configuration row with the
				// lowest id.
				oddz = (object[])ReadSelect();

				// The indexes used below are 0 id, 1 typ, 2 rok, 3 kwartal and 5 korekta.
				T = (object[])ReadField("id", "typ", "rok", "kwartal", "status", "korekta");

				k = ShowM("Czy chcesz wygenerować raport xls 'analityczny' " + ToString(T[1]) + " za " + ToString(T[2]) + " kwartał " + ToString(T[3]) + " ?", "Komunikat", (int)MessageBoxButtons.YesNo, 1);

				if (k == (int)DialogResult.Yes)
				{
					// Only branch "Z" gets the extra leading oddz column.
					if (oddz[0] == "Z")
					{
						s2 = "\n            \t\t\t\tselect oddz, lporz, pozyc, konto, nr_kontr, nip, skrot, kategoria, nr_dowodu, kwota, d_dowodu, term_p, nr_dowodu00, d_dowodu00, term_p00, opis, sd, ndowo\n            \t\t\t\tfrom rb_spec\n                            where id_rb = :_id and status\n            \t\t\t\torder by lporz\n            \t        ";
					}
					else
					{
						s2 = "\n            \t\t\t\tselect lporz, pozyc, konto, nr_kontr, nip, skrot, kategoria, nr_dowodu, kwota, d_dowodu, term_p, nr_dowodu00, d_dowodu00, term_p00, opis, sd, ndowo\n            \t\t\t\tfrom rb_spec\n                            where id_rb = :_id and status\n            \t\t\t\torder by lporz\n            \t        ";
					}

					// The record id is spliced into the query as text, replacing the placeholder.
					s2 = Replace(s2, ":_id", ToString(T[0]));

					if (T[5] == 0)
					{
						korekta = "";
					}
					else
					{
						korekta = "Korekta";
					}
					nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_analitycznie_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls";
					// Header segments are separated by ":;", and some segments are left empty.
					param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;" + ToString(T[1]) + " " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";

					SqlSetCommand(s2);
					SqlOpenQuery();

					// This runs only after the rb_spec query has been opened.
					OpenExcel(nazwa, "", param);
				}
			}
		}
	}
}
