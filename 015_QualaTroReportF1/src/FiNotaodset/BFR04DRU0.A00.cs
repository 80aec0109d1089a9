/*
 * Prepares and prints interest notes for the year, month and note kind chosen in the combos,
 * filling parameters that are not already set with defaults. When zapis is set, it first writes
 * the note date and payment due date into ks_notaods and refreshes the grid. Each report type
 * first runs the same initial step and may add a company footer. Then rodz_rap selects the layout:
 * "c" is a landscape listing, "b" is a listing ending in a total line, and any other value builds
 * the notes from an RTF template with bank account and contact person details.
 */
namespace QualaTro.Report.F1.FiNotaodset {
	using QualaTro.Algor;

	public partial class BFR04DRU0:ReportBase {

		public void A00() {
			old_id_sl_bank = 0;
			this._id_sl_bank = 0;
			this.orgkop = "ORYGINAŁ|KOPIA";
			this.rodz_rap = IsVarNoEmpty("rodz_rap")?rodz_rap:"a";
			this.tytul = IsVarNoEmpty("tytul")?tytul:"Nota odsetkowa";
			this.osoba = IsVarNoEmpty("osoba")?osoba:"";
			this.koperty = IsVarNoEmpty("koperty")?koperty:"";
			this.sort_com = IsVarNoEmpty("sort_com")?sort_com:1;
			this.wersja = IsVarNoEmpty("wersja")?wersja:"";
			// A version beginning with "*" is cleared, so it later falls back to "A".
			if (wersja.StartsWith("*")) {
				this.wersja = "";
			}
			this.iledni = IsVarNoEmpty("iledni")?iledni:14;
			this.kopia = IsVarNoEmpty("kopia")?kopia:1;
			this.zapis = IsVarNoEmpty("zapis")?zapis:false;
			this.odbiorca = IsVarNoEmpty("odbiorca")?odbiorca:false;
			IsVarNoEmpty("data_noty");
			this.kontob = ".. .... .... .... .... .... ....";
			// A combo value is split by position: the first four characters give the year and the
			// two characters after the separator give the month. For example, "2024.03" gives 2024
			// and 3.
			this.r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
			this.m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
			this.rodz_fakt = ReadCombo("CBRODZODS");
			if (zapis) {
				// Sets the due date to the note date plus iledni days, so with the default of 14
				// it is two weeks after the note date. The "1=1" placeholder stays in place unless
				// grid rows are selected.
				this.s_upd = @"
                         update ks_notaods set d_dowodu=:data_noty, term_p=(:data_noty::date+:iledni::int)::date
                         where 1=1 and (rok_kal,mc_kal,rodz_faktur)=(:r_kal::smallint,:m_kal::smallint,:rodz_fakt)
                       ";
				this.st = GridSelRow();
				if (!IsEmpty(this.st)) {
					// Restricts the update to the selected ids on top of the period and kind
					// filter. Without a selection, every note of that period and kind is updated.
					this.s_upd = Replace(this.s_upd, "1=1", " id in (" + st + ")");
				}
				SqlSetCommand(this.s_upd);
				SqlAddParameter("data_noty", this.data_noty);
				SqlAddParameterT<int>("iledni", this.iledni);
				SqlAddParameter("r_kal", this.r_kal);
				SqlAddParameter("m_kal", this.m_kal);
				SqlAddParameter("rodz_fakt", this.rodz_fakt);
				SqlOpenDml();
				// Reloads FR04 so the grid shows the new dates.
				GridRefresh("FR04");
			}
			if (idfirm == "DALROZA") {
				this.dzien = DataNowS("yyyy-MM-dd");
			} else {
				this.dzien = DataNowS("yyyy-MM-dd");
			}
			this.sortg = "2";
			this.sortf = "1";
			this.kontr_old = "><><";
			this.Kont = Tabl(new object[] {"", "", "", "", "", "", "", ""});
			this.c_kw1 = "Kwota";
			c_kw2 = "zapłaty";
			// For kind "b" the amount column is headed "Saldo faktury" instead of "Kwota zapłaty".
			if (rodz_fakt=="b") {
				this.c_kw1 = "Saldo";
				c_kw2 = "faktury";
			}
			// Counters and totals start at zero before sorting. rkw_ods is shown later in the
			// RAZEM line and in the closing message.
			this.lp_kontr = 0;
			this.kw_zap = decimal.Zero;
			this.kw_ods = decimal.Zero;
			this.kw_fak = decimal.Zero;
			this.c = ",";
			this.rkw_ods = decimal.Zero;
			RunAlgor(this.raportShort, 90);
			// The registration footer is added only when TFirma[11] is positive and TFirma[14] is
			// true.
			if (this.TFirma[11]>0 && this.TFirma[14]) {
				Linia1 = "KRS: "+TFirma[12]+" "+TFirma[13];
				Linia2 = "Kapitał zakładowy: "+ToString(TFirma[11], "N2")+" zł"+"  Regon: "+TFirma[10];
				Footer(raportShort, 92);
			}
			if (this.rodz_rap=="c") {
				Header(this.raportShort, 95);
				Orientacja(2);
				this.TOrder = Tabl(new object[] {14});
				SqlSorti("t1", this.TOrder, this.TKumul, 21);
			} else if( this.rodz_rap=="b" ) {
				Header(this.raportShort, 94);
				this.TOrder = Tabl(new object[] {14});
				SqlSorti("t1", this.TOrder, this.TKumul, 11);
				LineMove(1, 2);
				DruP("p02", "", "", "", "", "", "", "RAZEM", "", this.rkw_ods);
			} else {
				if (idfirm == "DALROZA") {
					ColumnHide("p07", "Procent odsetek", true);
				} else {
					ColumnHide("p07", "Procent odsetek", false);
				}
				// With no bank given, the first bank without a currency, ordered by code and
				// description, is used.
				if (!IsVarNoEmpty("id_sl_bank")) {
					SqlSetCommand(" SELECT id, kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null order by k limit 1");
					SqlOpenQuery(7);
					BZ = ReadSelect(7);
					if (!IsSelect) {
						BZ = Tabl(0, "");
					}
					id_sl_bank = BZ[0];
				}
				if (!IsEmpty(id_sl_bank)) {
					SqlSetCommand(" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') FROM sl_bank WHERE id = :_id_sl_bank ");
					SqlAddParameter("_id_sl_bank", this.id_sl_bank);
					SqlOpenQuery(7);
					KontoB = ReadSelect(7);
					if (!IsSelect) {
						KontoB = Tabl("", "", "", "");
					}
					// If no bank is found, kontob keeps the dotted placeholder set earlier.
					this.kontob = KontoB[0]+"  "+KontoB[1]+" "+KontoB[2]+" "+KontoB[3];
				}
				Kopia(this.kopia);
				sciezka = TPath+"NOTAODSETKOWA.RTF";
				// Name and phone default to empty strings when no person is given or the person is
				// not found.
				if (!IsEmpty(osoba)) {
					SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ");
					SqlAddParameterT<string>("_osoba", this.osoba);
					SqlOpenQuery(3);
					Osoba = ReadSelect(3);
					if (!IsSelect) {
						Osoba = Tabl("", "");
					}
				} else {
					Osoba = Tabl("", "");
				}
				Header(this.raportShort, 93);
				if (wersja=="") {
					wersja = "A";
				}
				this.wersja_all = wersja;
				this.wersja_my = wersja;
				// The template is split only when NADRUK has no entries. RTF1 runs from marker 1
				// to marker 2, and RTF2 runs from marker 2 to the next "##".
				if (DTVCount("NADRUK")==0) {
					RtfToSpoolStream(sciezka, "RTF1"+wersja_my, "##NOTAODSETKOWA1"+ToString(wersja_my), "##NOTAODSETKOWA2"+ToString(wersja_my));
					RtfToSpoolStream(sciezka, "RTF2"+wersja_my, "##NOTAODSETKOWA2"+ToString(wersja_my), "##");
				}
				Param("RTF1"+wersja_my+"_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
				Param("RTF2"+wersja_my+"_POLA", "<<osoba>>", "<<osoba_tel>>", "<<iledni>>");
				this.TOrder = Tabl(new object[] {14});
				SqlSorti("t1", this.TOrder, this.TKumul);
				ShowM("Razem kwota odsetek "+ToString(rkw_ods, "N2"), "Nota odsetkowa", 0, 0);
			}
		}

	}
}
