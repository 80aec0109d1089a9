/*
 * Created by SharpDevelop.
 * Date: 2018-11-02
 * Time: 14:07
 */
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class PKPGODZPR : ReportBase
	{
		//---------- INICJACJA ZESTAWU ---------
		public void A90()
		{
			// Reads the company row from iksys.v_firma on cursor 0 into TFirma, which must happen
			// before cursor 0 is reused for the report query below.
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
			SqlOpenQuery(0, null);
			TFirma = (object[])ReadSelect(0);

			// analit selects report mode 5, whose result also returns a numer column; otherwise
			// mode 4 is used without it.
			if (analit)
				s1 = "\r\n                 \t   select * from raporty_dzienne(:_rokKal::smallint,:_mcKal::smallint, 5::integer, :warselekt)\r\n                 \t          x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz interval[],nr_prac_prk character varying,numer character varying)\r\n                 \t ";
			else
				s1 = "\r\n                    select * from raporty_dzienne(:_rokKal::smallint,:_mcKal::smallint, 4::integer, :warselekt)\r\n                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz interval[],nr_prac_prk character varying)\r\n                  ";

			// An empty selection becomes "true", so the warselekt parameter always holds a
			// condition.
			if (WarSelekt == "")
				WarSelekt = "true";

			SqlSetCommand(s1);
			SqlAddParameter("_rokKal", rokKala);
			SqlAddParameter("_mcKal", mcKala);
			SqlAddParameter("warselekt", WarSelekt);
			// Opens the report query on cursor 0, the same cursor that held the company row.
			SqlOpenQuery(0, null);
		}

		//---------- NAGLOWEK ---------
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "ZUK Czas przepracowany";
			raport_selekcja = true;
			// The month and year of the period form the header's subtitle.
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = "";
			// Header flags and names are set first, then NAGLOWEK1 runs before p02 is printed.
			RunAlgor("NAGLOWEK1", 0);
			DruT("p02", TTN);
			LineMove(1, 1);
		}
	}
}
