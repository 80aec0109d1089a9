// namespace QualaTro.Report.M1.SprzetTransp
// klasa e-raportów 'PKPGODZPR'
// Raport godzinowy (eksport danych dla zleceniodawcy)

#pragma warning disable CS0105, CS0162, CS0168, CS0219, CS1591 // nieistotne w tym projekcie

using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class PKPGODZPR : ReportBase
	{
		public void A33() // Eksport danych do zleceniodawcy
		{
			// The column definition list after the call types each returned column, which
			// PostgreSQL requires when a function returns untyped records; the dni and godz
			// columns come back as arrays.
			s1 = @"
                    select * from raporty_dzienne_export(:_rokKal::smallint,:_mcKal::smallint, 4::integer, :warselekt)
                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz interval[],nr_prac_prk character varying,konto_plac character varying,nr_umowy character varying)
                   ";
			// An empty selection is replaced by "true", so the warselekt parameter is never empty,
			// and WarSelekt keeps this value after the method returns.
			if (WarSelekt == "")
				WarSelekt = "true";
			// The command must be set before its parameters are added and before the query is
			// opened.
			SqlSetCommand(s1);
			SqlAddParameter("_rokKal", rokKala);
			SqlAddParameter("_mcKal", mcKala);
			SqlAddParameter("warselekt", WarSelekt);
			SqlOpenQuery();
			// The order and accumulation lists are built only after the query is open, then passed
			// to SqlSorti with the name "t1".
			TOrder = Tabl(0,5,6);
			TKumul = Tabl(2);
			SqlSorti("t1", TOrder, TKumul, 35);
		}
	}
}
