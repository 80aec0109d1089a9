/*
 * Prepares and runs the RAPKOSZ1 report for one or more accounting periods. A00 picks up to four
 * year, book and month triples from the calling panel's view, converts each through the database
 * functions modulf1.rmkal_rm_m and modulf1.rmkal_rm_r, and stores the results in p_rok/p_mc
 * fields. Firm WPK with idoddz Z can also prompt for a division, which narrows Celoid and is
 * appended to the report title. When the record has an ident, Celoid is published as the
 * oblicz_wyn program parameter. Algorithms 89 and 90, header 91 and the sort then run, and the
 * parameter is cleared again.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1 {
	public partial class RAPKOSZ1 : ReportBase {

		public void A00() {
			x = " ";
			// Celoid stays "." unless a division is picked below, in which case it becomes "^..."
			// followed by the picked value.
			string Celoid = ".";

			if ((bool)(ReadView(":idfirm")[0] == "WPK")) {
				if ((bool)(ReadView(":idoddz")[0] == "Z")) {
					x = " ";
					x = MyInputBox("ComboBox", "Podaj oddział", x, "SELECT oddz as v, oddz_nazwa as k FROM public.wpx_oddz ORDER BY oddz ");
					// Cancel or an empty answer leaves Celoid at its "." default.
					if ((bool)(x == "Cancel" || (bool)(this.IsEmpty(x)))) { } else
						Celoid = "^..." + (object)x;

				}
			}

			raport_nazwa_rm1 = "";
			b_opis2 = false;
			naz_kal = ""; fl_kal = false;
			// raportPar "KAL" sets fl_kal and the " (KAL)" suffix; any other value leaves both
			// cleared.
			if ((bool)(raportPar == "KAL")) {
				fl_kal = true;
				naz_kal = "   (KAL)";
			}


			// Clearing the third and fourth period fields first keeps them zero on panels that do
			// not supply those periods.
			kol0 = kol1 = kol2 = kol3 = kol4 = kol5 = kol6 = kol7 = kol8 = kol9 = kol10 = kol11 = 0m;
			p_rok3 = p_ksiegi3 = p_mc3 = 0;
			p_rok4 = p_ksiegi4 = p_mc4 = 0;

			prrmm3 = Tabl("0,0,0");
			prrmm4 = Tabl("0,0,0");

			// KK04 reads four periods, KK04S two, and KK04KOP one, with the second fixed at
			// "0,0,0" and currency 0. Any other panel name leaves prrmm, prrmm2 and Tid_ks_waluta
			// as they were.
			panel = PanelName();
			if ((bool)(panel == "KK04")) {
				prrmm = (object[])ReadView("KK04_ROKIMC");
				prrmm2 = (object[])ReadView("KK04_ROKIMC2");
				c_mc2 = Split(prrmm2[0], ",", 2);
				// An empty month field (third item) means the period was not chosen, so it is
				// replaced by "0,0,0".
				if ((bool)(c_mc2 == ""))
					prrmm2 = Tabl("0,0,0");

				prrmm3 = (object[])ReadView("KK04_ROKIMC3");
				var ss = Split(prrmm3[0], ",", 2);
				if ((bool)(ss == ""))
					prrmm3 = Tabl("0,0,0");

				prrmm4 = (object[])ReadView("KK04_ROKIMC4");
				ss = Split(prrmm4[0], ",", 2);
				if ((bool)(ss == ""))
					prrmm4 = Tabl("0,0,0");

				Tid_ks_waluta = (object[])ReadView("KK04_waluta");
			}
			else {
				if ((bool)(panel == "KK04S")) {
					prrmm = (object[])ReadView("KK04_ROKIMC");
					prrmm2 = (object[])ReadView("KK04_ROKIMC2");
					c_mc2 = Split(prrmm2[0], ",", 2);
					if ((bool)(c_mc2 == ""))
						prrmm2 = Tabl("0,0,0");

					Tid_ks_waluta = (object[])ReadView("KK04_waluta");
				}
				else {
					if ((bool)(panel == "KK04KOP")) {
						prrmm = (object[])ReadView("KK04KOP_ROKIMC");
						prrmm2 = Tabl("0,0,0");
						c_mc2 = Split(prrmm2[0], ",", 2);
						if ((bool)(c_mc2 == ""))
							prrmm2 = Tabl("0,0,0");
						Tid_ks_waluta = Tabl(0);
					}
				}
			}

			_id_ks_waluta = Tid_ks_waluta[0];

			// Each period string is read as year, book, month by position. For "a,b,c", rok is a,
			// ksiegi is b and mc is c.
			p_rokkal = ToInt(Split(prrmm[0], ",", 0));
			p_mckal = ToInt(Split(prrmm[0], ",", 2));
			p_ksiegi = ToInt(Split(prrmm[0], ",", 1));
			raport_nazwa_rm1 = MiesiacRok(p_mckal, p_rokkal);
			// The title gets the chosen division appended, as " > value <".
			if ((bool)(x != "Cancel" && (bool)(!this.IsEmpty(x)))) {
				raport_nazwa_rm1 = raport_nazwa_rm1 + "    > " + x +" <";
			}

			SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
			SqlAddParameter("_rok", p_rokkal);
			SqlAddParameter("_mc", p_mckal);
			SqlAddParameter("_ksiegi", p_ksiegi);
			SqlOpenQuery();

			TROK = (object[])ReadSelect();
			// Column 0 of the result is the month and column 1 the year. A null becomes 0 or 2000,
			// and no row at all gives 2000 and 0 as well.
			if (IsSelect) {
				p_rok = ToInt(Coalesce(TROK[1], "2000"));
				p_mc = ToInt(Coalesce(TROK[0], "0"));
			}
			else {
				p_rok = 2000;
				p_mc = 0;
			}

			// The second, third and fourth periods go through the same conversion and fallback as
			// the first.
			p_rokkal2 = ToInt(Split(prrmm2[0], ",", 0));
			p_mckal2 = ToInt(Split(prrmm2[0], ",", 2));
			p_ksiegi2 = ToInt(Split(prrmm2[0], ",", 1));

			SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
			SqlAddParameter("_rok", p_rokkal2);
			SqlAddParameter("_mc", p_mckal2);
			SqlAddParameter("_ksiegi", p_ksiegi2);
			SqlOpenQuery();

			TROK2 = (object[])ReadSelect();
			if (IsSelect) {
				p_rok2 = ToInt(Coalesce(TROK2[1], "2000"));
				p_mc2 = ToInt(Coalesce(TROK2[0], "0"));
			}
			else {
				p_rok2 = 2000;
				p_mc2 = 0;
			}

			p_rok3 = ToInt(Split(prrmm3[0], ",", 0));
			p_ksiegi3 = ToInt(Split(prrmm3[0], ",", 1));
			p_mc3 = ToInt(Split(prrmm3[0], ",", 2));

			SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
			SqlAddParameter("_rok", p_rok3);
			SqlAddParameter("_mc", p_mc3);
			SqlAddParameter("_ksiegi", p_ksiegi3);

			SqlOpenQuery();
			object[] TROK3 = ReadSelect();
			if (IsSelect) {
				p_rok3 = ToInt(Coalesce(TROK3[1], "2000"));
				p_mc3 = ToInt(Coalesce(TROK3[0], "0"));
			}
			else {
				p_rok3 = 2000;
				p_mc3 = 0;
			}

			p_rok4 = ToInt(Split(prrmm4[0], ",", 0));
			p_ksiegi4 = ToInt(Split(prrmm4[0], ",", 1));
			p_mc4 = ToInt(Split(prrmm4[0], ",", 2));

			SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
			SqlAddParameter("_rok", p_rok4);
			SqlAddParameter("_mc", p_mc4);
			SqlAddParameter("_ksiegi", p_ksiegi4);

			SqlOpenQuery();
			object[] TROK4 = ReadSelect();
			if (IsSelect) {
				p_rok4 = ToInt(Coalesce(TROK4[1], "2000"));
				p_mc4 = ToInt(Coalesce(TROK4[0], "0"));
			}
			else {
				p_rok4 = 2000;
				p_mc4 = 0;
			}
			nrkop = 0;
			TIDENT = (object[])ReadField(new string[] {
				"ident",
				"nrkop"
			});

			// A missing ident becomes two spaces. Only its first two characters are kept before
			// the algorithms run.
			ident = (object)((dynamic)this).Coalesce(TIDENT[0], (object)"  ");
			nrkop = Coalesce(TIDENT[1], 0);

			ksiegi = p_ksiegi;

			if ((bool)(!IsEmpty(ident))) {
				// The parameter is set before algorithms 89 and 90 and reset to null after them,
				// inside the same branch, so every set is paired with a reset.
				SqlSetCommand("select iksys.param_prog_set(  :param_name::character varying, :param_value::text ) ");
				SqlAddParameter("param_name", "oblicz_wyn");
				SqlAddParameter("param_value", Celoid);
				SqlOpenDml();
				ident = ((dynamic)this).Substring((object)ident, 0, 2);

				RunAlgor(raportShort, 89);
				// Algorithm 90, the header and the sort run only when algorithm 89 left at least
				// one column in TKol_Count.
				if ((bool)(TKol_Count > 0)) {
					RunAlgor(raportShort, 90);
					Header(raportShort, 91);

					TOrder = Tabl(0);
					TKumul = Tabl(0);

					// Empty order and cumulation tables are passed to the sort of table "t".
					SqlSorti("t", TOrder, TKumul);
				}

				SqlSetCommand("select iksys.param_prog_set( :param_name::character varying, null::text ) ");
				SqlAddParameter("param_name", "oblicz_wyn");
				SqlOpenDml();
			}
		}
	}
}
