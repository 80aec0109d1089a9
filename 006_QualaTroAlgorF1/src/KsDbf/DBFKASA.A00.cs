/*
 * Imports a cash book from a DBF file into the cash report tables, for the cash register the user
 * picks. The DBF is loaded into a data view keyed by calendar year and month, and the register row
 * and the KP and KW document types for the year are read. Each matching row then adds to the
 * database by its type: R adds a report header, D adds an item under the latest header, and O adds
 * a posting under the latest item. Two triggers stay off during the loop. Afterwards, the postings
 * and the balance of the last created report are recalculated.
 */
using System;

namespace QualaTro.Algor.F1.KsDbf
{
	public partial class DBFKASA : AlgorBase
	{
		public void A00()
		{
			// Two-digit year plus zero-padded month, e.g. rokKal 2024 and mcKal 3 give "2403",
			// passed to DbfToDtv as the file key.
			base.rmc = base.Substring(base.ToString(base.rokKal, null), 2, 2) + base.PadLeft(base.ToString(base.mcKal, null), 2, "0");
			base.n = this.DbfToDtv("", "DBFKASA", 20, 10, "", base.rmc, "zb_sd,zb_nd,ndowo", "");
			// A zero count ends the import with a message before any database change.
			if (((base.n == 0)))
			{
				base.ShowM("Plik nie został otworzony", "Import", 0);
				return;
			}
			base.sl_kasa = "";
			// The combo returns the chosen sl_kasa id as text; Cancel or an empty choice stops
			// here, still before any change.
			base.sl_kasa = this.MyInputBox("ComboBox", "Wprowadź symbol kasy", base.sl_kasa, " select id as v, kods||' - '||coalesce(opis,'')  as k from sl_kasa order by k ");
			if (((base.sl_kasa == "Cancel")) || this.IsEmpty(base.sl_kasa))
			{
				return;
			}
			base.SqlSetCommand(" SELECT id, konto, kods, opis, id_ks_waluta, nr_tabeli FROM sl_kasa WHERE id=:id_kas", 0);
			this.SqlAddParameterT<long>("id_kas", base.sl_kasa);
			base.SqlOpenQuery(0, null);
			// TKasa holds the register id in [0] and its code kods in [2]; each DBF row's column 3
			// is compared with that code.
			base.TKasa = ((object[])base.ReadSelect(0));
			base.SqlSetCommand(" SELECT id, koszty, sd FROM sl_sd WHERE sd='KP' AND rok=:r ", 0);
			base.SqlAddParameter<short>("r", base.rok);
			base.SqlOpenQuery(0, null);
			// TKp and kwSd hold the document type id in [0] and koszty in [1]; D rows take one
			// pair or the other.
			base.TKp = ((object[])base.ReadSelect(0));
			base.SqlSetCommand(" SELECT id, koszty, sd FROM sl_sd WHERE sd='KW' AND rok=:r ", 0);
			base.SqlAddParameter<short>("r", base.rok);
			base.SqlOpenQuery(0, null);
			object[] kwSd = base.ReadSelect(0);
			// lp_poz numbers items across the whole import and is not reset per report.
			base.lp_poz = 1;
			int lp = 1;
			// The dekretacja and wzornik triggers are off for the whole row loop, so the postings
			// are taken as they stand in the DBF. They are switched back on after the loop and the
			// postings are recomputed per item. They are switched back on also when a statement
			// in between throws.
			base.SqlSetCommand(" ALTER TABLE ks_kasa_poz DISABLE TRIGGER dekretacja ", 0);
			base.SqlOpenDml();
			base.SqlSetCommand(" ALTER TABLE ks_dekret disable trigger wzornik ", 0);
			base.SqlOpenDml();
			base.ProgressStart();
			// Holds the id of the most recent report header; it stays 0 when no matching R row
			// occurs, and then the recalculation after the loop is skipped.
			int kasaId = 0;
			try
			{
			base.r = base.DTVCount("DBFKASA");
			if (((base.r > 0)))
			{
				int row = 1;
				while (((base.r >= row)))
				{
					base.keyV = base.DTVReadKeyV("DBFKASA", row);
					base.tab = this.DTVTabl("DBFKASA", base.keyV);
					// Column 2 is the row type and column 3 the register code; rows for other
					// registers are skipped.
					if (base.tab[2] == "R" && this.Trim(base.tab[3]) == this.Trim(base.TKasa[2]))
					{
						// The id comes from the sequence first so later D rows can point to this
						// header.
						base.SqlSetCommand(" SELECT nextval('ks_kasa_id_seq') ", 0);
						base.SqlOpenQuery(0, null);
						dynamic[] nextId = base.ReadSelect(0);
						kasaId = nextId[0];
						// The next report number is the year's maximum for this register plus one,
						// e.g. 7 gives 8 and no reports gives 1.
						base.SqlSetCommand(" SELECT coalesce(max(nr_rap),0)+1 FROM ks_kasa WHERE rok=:r AND id_sl_kasa=:id_kas ", 0);
						base.SqlAddParameter<short>("r", base.rok);
						this.SqlAddParameter("id_kas", base.TKasa[0]);
						base.SqlOpenQuery(0, null);
						base.TNumer = ((object[])base.ReadSelect(0));
						// The header starts with zero amounts; the balance is filled by
						// saldo_rapkasa_one after the loop.
						base.i1 = "\r\n                           INSERT into ks_kasa (id, id_sl_kasa, nr_rap, ksiegi, rok, mc, rok_kal, mc_kal, id_ks_oddzial, icolor, kwota, kwotaw,\r\n                           status, pozrap )\r\n                           VALUES (:idd, :id_kasa, :num, :ks, :r, :m, :rk, :mk, (SELECT id FROM ks_oddzial LIMIT 1), 12, 0, 0, 2, 0 );\r\n                        ";
						this.SqlSetCommand(base.i1);
						base.SqlAddParameter<int>("idd", kasaId);
						this.SqlAddParameter("id_kasa", base.TKasa[0]);
						this.SqlAddParameter("num", base.TNumer[0]);
						this.SqlAddParameter("ks", base.ksiegi);
						base.SqlAddParameter<short>("r", base.rok);
						base.SqlAddParameter<short>("m", base.mc);
						base.SqlAddParameter<short>("rk", base.rokKal);
						base.SqlAddParameter<short>("mk", base.mcKal);
						base.SqlOpenDml();
					}
					if (base.tab[2] == "D" && this.Trim(base.tab[3]) == this.Trim(base.TKasa[2]))
					{
						base.SqlSetCommand(" SELECT nextval('ks_kasa_poz_id_seq') ", 0);
						base.SqlOpenQuery(0, null);
						// Kept in a field so the O rows that follow attach their postings to this
						// item.
						this.TKasaPozId = (object[])base.ReadSelect(0);
						// Column 6 equal to "KP" picks the KP type; any other value picks KW.
						if (base.tab[6] == "KP")
						{
							this.id_sdowo = base.TKp[0];
							base.koszty = base.TKp[1];
						}
						else
						{
							this.id_sdowo = kwSd[0];
							base.koszty = kwSd[1];
						}
						// The contractor is reset for each item; the following O rows reuse
						// whatever this item finds.
						base.id_kontr = base.NULL;
						base.zlepr = base.NULL;
						// Matches column 15 against NIP with dashes removed or against the
						// contractor number; the first returned row is used.
						base.sk = "\r\n                           SELECT kp.id\r\n                           FROM kontr k\r\n                           JOIN kontr_perso kp ON k.id = kp.id_kontr AND (trim(k.nip)=trim(replace(:nip,'-','')) OR trim(k.nr_kontr) = trim(:nip))\r\n                        ";
						this.SqlSetCommand(base.sk);
						this.SqlAddParameter("nip", base.tab[15]);
						base.SqlOpenQuery(0, null);
						base.TKontr = ((object[])base.ReadSelect(0));
						if (base.IsSelect)
						{
							base.id_kontr = base.TKontr[0];
							base.zlepr = "K";
						}
						base.i2 = "\r\n                           INSERT INTO ks_kasa_poz (id, id_ks_kasa, ksiegi, rok, mc, rok_kal, mc_kal, pozyc, dz_op, konto, pozrap, id_sl_sd,\r\n                           ndowo, kwota, nr_dowodu, opis, d_dowodu, koszty, status, lporz, id_ks_oddzial, zlepr, id_kontr_perso)\r\n                           VALUES(:idd, :id_kasa, :k, :r, :m, :rk, :mk, :poz, :dzien, :kont, :pozrap, :id_sd, :ndow, :kwot, :nr_velsavik, :opi, :dat,\r\n                           :kosz, 2,0, (SELECT id FROM ks_oddzial LIMIT 1), :zlp, :id_ko)\r\n                        ";
						this.SqlSetCommand(base.i2);
						this.SqlAddParameter("idd", this.TKasaPozId[0]);
						base.SqlAddParameter<int>("id_kasa", kasaId);
						this.SqlAddParameter("k", base.ksiegi);
						base.SqlAddParameter<short>("r", base.rok);
						base.SqlAddParameter<short>("m", base.mc);
						base.SqlAddParameter<short>("rk", base.rokKal);
						base.SqlAddParameter<short>("mk", base.mcKal);
						base.SqlAddParameter<int>("poz", 1);
						// Column 14 is YYMMDD, e.g. "240315" becomes "2024-03-15"; this string
						// goes through Day for dz_op and is stored as is for d_dowodu.
						this.SqlAddParameter("dzien", this.Day("20" + this.Substring(base.tab[14], 0, 2) + "-" + this.Substring(base.tab[14], 2, 2) + "-" + this.Substring(base.tab[14], 4, 2)));
						this.SqlAddParameter("kont", base.tab[11]);
						this.SqlAddParameter("pozrap", base.lp_poz);
						this.SqlAddParameter("id_sd", this.id_sdowo);
						this.SqlAddParameter("ndow", base.tab[7]);
						this.SqlAddParameter("kwot", base.tab[12]);
						this.SqlAddParameter("nr_velsavik", base.tab[13]);
						this.SqlAddParameter("opi", base.tab[18]);
						this.SqlAddParameter("dat", "20" + this.Substring(base.tab[14], 0, 2) + "-" + this.Substring(base.tab[14], 2, 2) + "-" + this.Substring(base.tab[14], 4, 2));
						this.SqlAddParameter("kosz", base.koszty);
						this.SqlAddParameterT<string>("zlp", base.zlepr);
						this.SqlAddParameterT<long>("id_ko", base.id_kontr);
						base.SqlOpenDml();
						base.lp_poz = base.lp_poz + 1;
						// Posting order restarts at 1 for each item.
						lp = 1;
					}
					if (base.tab[2] == "O" && this.Trim(base.tab[3]) == this.Trim(base.TKasa[2]))
					{
						// O rows prefix the century in place, so "240315" becomes "20240315"
						// without dashes; tab is read afresh for each row, so the prefix is never
						// doubled.
						base.tab[14] = "20" + base.tab[14];
						base.tab[16] = "20" + base.tab[16];
						base.tab[17] = "20" + base.tab[17];
						base.i3 = "\r\n                           INSERT INTO ks_dekret (id_ks_kasa_poz,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,\r\n                           d_vat, nr_dowodu, opis, mc, id_kontr_perso, zlepr)\r\n                           VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat_t, :dat_v, :nr_velsavik, :op, :m, :id_ko, :zlp)\r\n                        ";
						this.SqlSetCommand(base.i3);
						this.SqlAddParameter("iddow", this.TKasaPozId[0]);
						// lp gives 1, 2, 3 to the postings of one item and is reset by each D row.
						base.SqlAddParameter<int>("_lp", lp);
						this.SqlAddParameter("oper", base.tab[10]);
						base.SqlAddParameter<short>("_r", base.rok);
						this.SqlAddParameter("_k", base.ksiegi);
						this.SqlAddParameter("kon", base.tab[11]);
						this.SqlAddParameter("kwot", base.tab[12]);
						this.SqlAddParameter("dat", base.tab[14]);
						this.SqlAddParameterT<string>("dat_t", base.tab[16]);
						this.SqlAddParameterT<string>("dat_v", base.tab[17]);
						this.SqlAddParameter("nr_velsavik", base.tab[13]);
						this.SqlAddParameter("op", base.tab[18]);
						base.SqlAddParameter<short>("m", base.mc);
						this.SqlAddParameterT<long>("id_ko", base.id_kontr);
						this.SqlAddParameterT<string>("zlp", base.zlepr);
						base.SqlOpenDml();
						lp++;
					}
					row++;
				}
			}
			}
			finally
			{
			// Runs in finally, so the triggers come back on whether the loop completes or throws.
			base.SqlSetCommand(" ALTER TABLE ks_kasa_poz ENABLE TRIGGER dekretacja ", 0);
			base.SqlOpenDml();
			base.SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ", 0);
			base.SqlOpenDml();
			}
			if (kasaId != 0)
			{
				// Recomputes postings for every item of the report in kasaId only; items under
				// earlier headers of the same import are not touched.
				base.SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(id::bigint, 1::smallint, null::date) FROM ks_kasa_poz WHERE id_ks_kasa =:idkas ", 0);
				base.SqlAddParameterT<long>("idkas", kasaId);
				base.SqlOpenQuery(0, null);
				// TNumer still holds the number given to that same last header.
				base.SqlSetCommand(" SELECT modulf1.saldo_rapkasa_one(:r::smallint, :_id::bigint, :idslkasa::bigint,null::date,:rk::int2, :nrrap::integer) ", 0);
				base.SqlAddParameter<short>("r", base.rok);
				base.SqlAddParameter<short>("rk", base.rokKal);
				base.SqlAddParameterT<long>("_id", kasaId);
				this.SqlAddParameter("idslkasa", base.TKasa[0]);
				this.SqlAddParameter("nrrap", base.TNumer[0]);
				base.SqlOpenDml();
			}
			// Reached only when no exception escaped the loop.
			base.ProgressStop();
			base.ShowM("Import zakończony", "Księgowość", 0);
		}
	}
}
