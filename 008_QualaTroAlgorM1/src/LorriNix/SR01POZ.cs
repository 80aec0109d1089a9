/*
 * Prepares the sales-line panel SR01POZ when it opens on a document and keeps its line totals
 * current. A01 reads the invoice, register, warehouse and counterparty from the master panels and
 * checks the counterparty's credit limit and open advances. It then shows, hides or enables grid
 * columns and fills combo lists to match. A42 rebuilds per-line and summed net, VAT and gross
 * values from the grid's lines. A01 and A10 call it before A41 and A40, so the totals they use
 * come from the current lines.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01POZ: AlgorBase
	{
		public void A01 ()
		{
			// Gdy w nag rekord archiwalny, to chroni przed zmiana dekretu
			rekordarchiwalny = false;
			delete_dekret = false;

			TF = 			ReadFieldMasterMaster("id");
			var TF_netto_brutto = ReadFieldMasterMaster("netto_brutto");
			// The invoice's netto_brutto is kept in view SR01NB, which A42 reads to choose net or
			// gross pricing, so it must be saved before A42 runs below.
			this.SaveView(":SR01NB",TF_netto_brutto[0]);

			sel = "";
			GridRefresh("SR01POZ");

			if (idfirm=="MIR"){
				var Tid_mg_dowody 	= ReadFieldMaster("id_mg_dowody");
				// In MIR the cena0 column stays visible only for document kind 39.
				b = Tid_mg_dowody[0] != 39;
				this.HideColumn("cena0",b);	// chowaj tylko w MIR
			}

			Tid_mg_magazyny = ReadFieldMaster("id_mg_magazyny","opera");
			// The warehouse's id_mg_aslin and the warehouse id are published as view variables for
			// queries that refer to them.
			Tid_mg_aslin  = GetDTP( "mg_magazyny", Tid_mg_magazyny[0], "id_mg_aslin");
			this.SaveView(":SR01VELSAVIK.id_mg_aslin",Tid_mg_aslin[0]);
			this.SaveView(":id_mg_magazyny",Tid_mg_magazyny[0]);
			TRej            = ReadFieldMasterMaster("id_mg_rejestry","zlepr","id_kontr_perso","id");


			TRozr		= Tabl(0,0,0,0,0);
			druk_limit       = 0;
			kw_fakt_limit    = 0;
			is_fakt_limit    = false;

			// The credit-limit check runs only when zlepr is "K"; otherwise TRozr stays zeros and
			// is_fakt_limit stays false, so the limit warnings below are skipped.
			if( TRej[1] == "K" ){			// Tylko dla Kontrahenta
				bool jest_limit = false;
				SqlSetCommand(" SELECT coalesce(k_zadluzenia,0) FROM kontr k JOIN kontr_perso kp ON kp.id_kontr=k.id WHERE kp.id=:id_kontr_perso",0);
				SqlAddParameterT<long>("id_kontr_perso" , TRej[2]);
				SqlOpenQuery(0);
				var TLimit = ReadSelect(0);
				if (IsSelect){
					// A missing limit reads as 0 through coalesce, so only a positive limit leads
					// to the settlement query.
					if (TLimit[0]>0){
						jest_limit    = true;
					}
				}
				if(jest_limit){
					// jest ustawiony limit
					s_rozr = @"
            	  	select id,max(k_limit),sum(kw_nal),sum(kw_zob),sum(kw_nalterm) from
            			(
            			select id_kontr as id,
            			ko.k_zadluzenia as k_limit,
            			case when nal_zob='N' then case when opera=1 or opera=4 then roz.kwota
            				else -roz.kwota end else 0 end as kw_nal,
            			case when nal_zob='Z' then case when opera=2 or opera=3 then roz.kwota
            				else -roz.kwota end else 0 end as kw_zob,
            			case when nal_zob='N' then
            			case when opera=1 and coalesce(roz.term_p,roz.d_dowodu)<now() then roz.kwota
            			when opera=2 then -roz.kwota
            			when opera=3 and coalesce(roz.term_p,roz.d_dowodu)<now() then -roz.kwota
            			when opera=4 then roz.kwota
            			else 0
            			end
            			else 0 end as kw_nalterm
            			from ks_rozrachunki roz
            			join kontr_perso on roz.id_kontr_perso=kontr_perso.id and kp='K'
            			join kontr ko on ko.id=kontr_perso.id_kontr
            			where kontr_perso.id=:id_kontr_perso and coalesce(roz.id_mg_sprzedaz,0)<>:id_mg_sprzedaz
            			UNION ALL
            			SELECT ko.id AS id,0 as k_limit,0 as kw_nal,d.kwota as kw_zob,0 as kw_nalterm
            			FROM ks_faz d
            			LEFT JOIN kontr_perso kope ON d.id_kontr_perso = kope.id
            			LEFT JOIN kontr ko ON kope.id_kontr = ko.id
            			WHERE d.bloka_dekr = false AND d.anul = false and d.id_kontr_perso=:id_kontr_perso
            			) xxx group by id
                        ";
					// Sums the counterparty's settlements, leaving out those of this sale, as
					// receivables (kw_nal), liabilities (kw_zob) and overdue receivables
					// (kw_nalterm), and adds unblocked, unannulled ks_faz amounts as liabilities;
					// the columns are id, limit, receivables, liabilities, overdue.
					SqlSetCommand(s_rozr);
					SqlAddParameter("id_kontr_perso", TRej[2] );
					SqlAddParameter("id_mg_sprzedaz", TRej[3] );
					SqlOpenQuery(0);
					TRozr = ReadSelect(0);

					// No row means no settlements, and zeros keep the arithmetic below defined.
					if(!IsSelect)TRozr = Tabl(0,0,0,0,0);

					// Remaining limit is limit minus receivables plus liabilities; for example, a
					// limit of 10000 with 6000 receivables and 500 liabilities gives 4500.
					kw_fakt_limit    	= TRozr[1] - TRozr[2] + TRozr[3];
					// Overdue receivables may use up to half the limit: a limit of 10000 with 5200
					// overdue gives 5000 − 5200 = −200, an excess of 200 zł.
					kw_fakt_limit_przeter	= TRozr[1] / 2 - TRozr[4];

					is_fakt_limit    = TRozr[1] > 0;
				}
			}

			var b_kod_kreskowy = 		GetDTP( "mg_rejestry",  TRej[0], "b_kod_kreskowy" , "marza_info");
			// An unset b_kod_kreskowy counts as false, so the barcode column is hidden.
			if (IsEmpty(b_kod_kreskowy[0])){
				b_kod_kreskowy[0] = false;
			}
			if (b_kod_kreskowy[0]){
				this.HideColumn("kod_kreskowy",false);
			}else{
				this.HideColumn("kod_kreskowy",true);
			}

			// For warehouses whose opera is "U", the item combo is rebuilt only when refresh_panel
			// has a row for MR01SPEC or SR01POZ less than a day old that this session user has not
			// yet taken.
			if (Tid_mg_magazyny[1]=="U"){
				SqlSetCommand(" select panel_name from iksys.refresh_panel " +
                        "  where coalesce(cb_refresher, '') !~('SR01POZ_' || session_user) " +
                        " and   (panel_name = 'MR01SPEC' or panel_name = 'SR01POZ') " +
                        " and EXTRACT(DAY FROM now() - time_stamp) < 1 " +
                        " limit 1");
				SqlOpenQuery(0);
				ReadSelect(0);

				if (IsSelect){
					// The combo lists mg.kpr_cbox rows for the period, warehouse and books, sorted
					// by index and then by expiry date. A missing date sorts as 1900-01-01, so
					// those rows come first.
					sel = " select id as v, indek as k from mg.kpr_cbox("+ToString(rok)+"::smallint, "+ToString(mc)+" :: smallint, ";

					sel = sel + ToString(Tid_mg_magazyny[0]) + " :: bigint," + ToString(this.ksiegi) + " :: smallint) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING," +
                        " st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT," +
                        " id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE," +
                        " typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING) order by k,coalesce(d_waznosci,'1900-01-01'::date)  ";

					this.GridSetComboSelect("id_mg_kpr", sel);

					// Appending 'SR01POZ_' plus the user and a comma to cb_refresher marks those
					// rows as taken, so later opens by the same user skip the rebuild until a
					// newer refresh row appears.
					sel = @"
                            UPDATE iksys.refresh_panel SET cb_refresher = coalesce(cb_refresher, '') || 'SR01POZ_' || session_user || ','
                            WHERE coalesce(cb_refresher,'') !~  ('SR01POZ_'||session_user)
                            AND EXTRACT(DAY FROM now()- time_stamp ) <1
                            AND (panel_name='MR01SPEC' or panel_name='SR01POZ')
                        ";
					SqlSetCommand(sel);
					SqlOpenDml();
				}

			}

			// A42 has to run before the limit check because it reloads Tfak, whose element 8 is
			// compared with the remaining limit.
			A42();
			A41();
			A40();

			if( is_fakt_limit ){
				// An empty Tfak[8] counts as 0. If it exceeds the remaining limit, for example
				// 5000 against 4500, a 500 zł excess is shown and druk_limit is set to 1.
				if( IsEmpty(Tfak[8]) ){
					// szukana wartość przyjmuję jako zero
					Tfak[8] = 0;
				}
				if( kw_fakt_limit < Tfak[8] ){
					ShowM(
						"Przekroczony limit dla kontrahenta o " +
						ToString(Tfak[8] - kw_fakt_limit)+ " zł." ,
						"Limit kontrahenta",0,2);
					druk_limit = 1;
				}

				// The overdue warning appears only if the main limit warning did not, so at most
				// one of the two messages shows.
				if( kw_fakt_limit_przeter < 0 && druk_limit == 0 )
				{
					ShowM(
						"Przekroczony limit faktur przeterminowanych dla kontrahenta o " +
						ToString(0 - kw_fakt_limit_przeter) + " zł.",
						"Limit kontrahenta",0,2);
				}
			}

			// Lists decree codes of module S whose tdekr pattern, anchored with ^ and $, matches
			// the whole trimmed rejestr of the register in SR01_id_mg_rejestry; distinct on keeps
			// one row per ldekr.
			sel = "select distinct on (ldekr)  ldekr as v, upper(ldekr ||' - '||coalesce(opis,ldekr,'' )) as k from ks_rejestry_opis "+
				" where modul = 'S' and (select trim(rejestr) from mg_rejestry where id=:SR01_id_mg_rejestry)~('^'||trim(tdekr)||'$') order by v";

			this.GridSetComboSelect("ldekr",sel);

			this.RunAlgor("COMBOSUB",15);

			TGr  		= ReadFieldMaster2("opera","id_ks_waluta","id_mg_dowody","id");
			TKor 		= ReadFieldPanel("SR01","rodzaj","id_kontr_perso","id");


			SqlSetCommand(" SELECT coalesce(alg_pozycji,'00')  FROM mg_dowody WHERE id = :id_d ");
			SqlAddParameter("id_d",TGr[2]);
			SqlOpenQuery(0);
			TC 			         = ReadSelect(0);
			// alg_pozycji defaults to '00', so documents without one hide the registration-number
			// column.
			if (TC[0]=="2"){
				this.HideColumn("nr_rejestracyjny",false);
			}else{
				this.HideColumn("nr_rejestracyjny",true);
			}

			// The archive check is skipped for "U" warehouses. Otherwise rmkal_archiw_dop is
			// called with the velsavik record's year, month (0 when empty), books and the current
			// user.
			if (Tid_mg_magazyny[1]!="U"){
				SqlSetCommand(" SELECT rmkal_archiw_dop('M1'::text,rok_kal::smallint,coalesce(mc_kal,0)::smallint,ksiegi::smallint,current_user::character varying) FROM mg_velsavik WHERE id = :id_d ");
				SqlAddParameter("id_d" , TGr[3] );
				SqlOpenQuery(0);
				TN = ReadSelect(0);
				if(TN[0]){
					rekordarchiwalny = true;
				}
			}

			s1 = @"
            		SELECT coalesce(jmiar_przel,false)
            		FROM kontr_perso kp
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE kp.id = :id_k_p
            	";
			SqlSetCommand(s1);
			SqlAddParameterT<long>("id_k_p",TKor[1]);
			SqlOpenQuery(0);
			TPr  = ReadSelect(0);
			// Without a counterparty row, TPr falls back to false and the unit-conversion columns
			// stay hidden.
			if(!IsSelect)TPr = Tabl(false);

			// opera "2" uses stock items (id_mg_kpr) with nazwa2 and locks the unit. "U" and "K"
			// use id_mg_slin with nazwa and unlock the unit. Any other opera uses id_mg_slin with
			// nazwa2 and leaves the unit column's enabled state unchanged.
			if(TGr[0]=="2"){
				this.HideColumn("id_mg_slin",true);
				this.HideColumn("id_mg_kpr",false);
				this.HideColumn("nazwa",true);
				this.HideColumn("nazwa2",false);
				this.EnableColumn("id_mg_jmiar", false);
			}else{
				if (TGr[0]=="U" || TGr[0]=="K"){
					this.HideColumn("id_mg_slin",false);
					this.HideColumn("id_mg_kpr",true);
					this.HideColumn("nazwa",false);
					this.HideColumn("nazwa2",true);
					this.EnableColumn("id_mg_jmiar", true);
				}else{
					this.HideColumn("id_mg_slin",false);
					this.HideColumn("id_mg_kpr",true);
					this.HideColumn("nazwa",true);
					this.HideColumn("nazwa2",false);
				}
			}

			// For rodzaj "K", the id_mg_lp_fas combo lists, by lporz, the lines of the sale this
			// correction refers to.
			if (TKor[0]=="K"){
				this.HideColumn("id_mg_lp_fas",false);

				sel = "select vk.id as v, vk.lporz::varchar as k, velsavik.id as \"|SR01VELSAVIK.id\" from mg_sprzedaz sprz" +
					" join mg_velsavik velsavik on velsavik.id_mg_sprzedaz = sprz.id" +
					" join mg_korekty kor on kor.id_mg_sprzedaz = sprz.id" +
					" join v_mg_korekta vk on vk.id_mg_sprzedaz = kor.id_mg_sprzedaz_kor where sprz.id=" + this.ToString(TKor[2]);
				this.GridSetComboSelect("id_mg_lp_fas",sel);

				// id_mag_old holds the warehouse from the previous A01 run, so the v_kpr combo is
				// rebuilt only when the warehouse has changed; it is updated further down.
				if(id_mag_old != Tid_mg_magazyny[0]){
					sel = " select id as v, indek as k, id_mg_magazyny as \"|SR01VELSAVIK.id_mg_magazyny\" from v_kpr where opera = '1' and id_mg_magazyny="
						+ this.ToString(Tid_mg_magazyny[0]);
					this.GridSetComboSelect("id_mg_kpr",sel);
				}
			}else{
				this.HideColumn("id_mg_lp_fas",true);
			}

			if (TPr[0]){
				this.HideColumn("id_mg_przeliczniki",false);
				this.HideColumn("ilosc_przel",false);
			}else{
				this.HideColumn("id_mg_przeliczniki",true);
				this.HideColumn("ilosc_przel",true);
			}

			// A positive id_ks_waluta marks a currency document, so the currency price columns
			// replace cena1 and cena2.
			if(TGr[1]>0){
				this.HideColumn("cena1",true);
				this.HideColumn("cena2",true);
				this.HideColumn("cena1w",false);
				this.HideColumn("cena2w",false);
			}else{
				this.HideColumn("cena1",false);
				this.HideColumn("cena2",false);
				this.HideColumn("cena1w",true);
				this.HideColumn("cena2w",true);
			}

			// poziomcen stays −1 unless the current record of panel 2 points to a price list named
			// ZERO, which sets it to 0.
			poziomcen = -1;
			iRec    = PosCP(2);
			var ido     = ReadCP(2,iRec,"id_mg_cennik");
			if( !IsEmpty(ido[0]) ){
				SqlSetCommand(" SELECT coalesce(nazwa,'') as nazwa FROM mg_cennik WHERE id=:_id ",0);
				SqlAddParameter("_id",ido[0]);
				SqlOpenQuery(0);
				var TMem = ReadSelect(0);
				if (IsSelect)	{
					if(TMem[0]=="ZERO"){
						poziomcen = 0;
					}
				}
			}

			id_mag_old = Tid_mg_magazyny[0];


			// Counts other type Z documents of this counterparty whose tekst3 is empty,
			// Nierozliczona or Rozliczona częściowo; any nonzero count only raises a warning.
			string s_zal = @" SELECT count(*) from mg_sprzedaz
				WHERE id_kontr_perso = :id_kp
				and id<>:_id
				and (coalesce(tekst3,'Nierozliczona') = 'Nierozliczona' or coalesce(tekst3,'Nierozliczona') = 'Rozliczona częściowo')
				and typ='Z' ";
			SqlSetCommand(s_zal);
			SqlAddParameterT<long>("id_kp" , TKor[1] );
			SqlAddParameterT<long>("_id" , TKor[2] );
			SqlOpenQuery(0);
			var dr  = ReadSelect(0);
			if(dr[0]!=0){
				this.ShowM(
					"Istnieją nierozliczone zaliczki z kontrahentem.",
					"Sprzedaż",0,2);
			}
		}

		/// <summary>
		/// The font, colours and masks A40 draws with (defined nowhere; as PKPREJ2SPEC's A00 sets the same names).
		/// </summary>
		public void A00()
		{
			// Each mask has positive, negative and zero sections; maska1 shows up to four decimals
			// and maska2 exactly two.
			font = Tabl("Verdana", 9, 0);
			color0 = "64;0;64";
			color = "64;32;64";
			maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
			maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
		}

		/// <summary>After a save the sums A40 draws are loaded again from the grid's lines, the saved one with them, as A12 does after a delete.</summary>
		public void A10()
		{
			A42();
			A41();
			A40();
		}

		/// <summary>
		/// The line sums A40 draws, loaded from the grid's lines (defined nowhere; written from its callers: A12's
		/// DTV updates, A40's layout, PKPREJ2SPEC's A01): per line the quantity, net/VAT/gross at cena1 and at
		/// cena2, net or gross prices by the invoice's netto_brutto; summed into the document and the invoice.
		/// </summary>
		public void A42()
		{
			// Any netto_brutto other than "B", empty included, means net prices.
			netto = ReadView("SR01NB")[0] != "B";
			DTVRemove("Rpoz");
			DTVRemove("Rdow");
			DTVRemove("Rfak");
			// A zero row under key "-1" is added on every call, so Tpoz still has a row to read
			// when the grid is empty.
			Tsum = Tabl(0, 0, 0, 0, 0, 0, 0);
			DTVAddTabl("Rpoz", "-1", "Tsum");
			RecCount2 = CountCP(0);
			for (int XP = 0; XP < RecCount2; XP++)
			{
				Rpoz = ReadCP(0, XP, "id", "ilosc", "cena1", "cena2", "id_sl_vat");
				Svat = GetDTP("sl_vat", Rpoz[4], "st_vat_n");
				decimal st = IsEmpty(Svat[0]) ? 0m : ToDecimal(Svat[0]);
				decimal il = IsEmpty(Rpoz[1]) ? 0m : ToDecimal(Rpoz[1]);
				// Tsum holds the quantity at [0], net, VAT and gross at cena1 at [1..3], and the
				// same three at cena2 at [4..6].
				Tsum = Tabl(il, 0, 0, 0, 0, 0, 0);
				for (int c = 0; c < 2; c++)
				{
					decimal w = Round(il * (IsEmpty(Rpoz[2 + c]) ? 0m : ToDecimal(Rpoz[2 + c])), 2);
					// Net mode adds VAT on top: 3 × 10.00 at 23% gives 30.00 + 6.90 = 36.90. Gross
					// mode takes it out: 30.00 × 23 / 123 = 5.61, leaving 24.39 net. Each line is
					// rounded to two places before summing.
					decimal v = netto ? Round(w * st / 100m, 2) : Round(w * st / (100m + st), 2);
					Tsum[1 + 3 * c] = netto ? w : w - v;
					Tsum[2 + 3 * c] = v;
					Tsum[3 + 3 * c] = netto ? w + v : w;
				}
				DTVAddTabl("Rpoz", ToString(Rpoz[0]), "Tsum");
			}
			// Line rows are summed into one document row, and that row into one invoice row.
			DTVSum("Rpoz", "Rdow", "my_dowod");
			DTVSum("Rdow", "Rfak", "faktura");
			// Tpoz takes the row of the grid's current line.
			Tpoz = DTVTabl("Rpoz", RecCount2 > 0 ? ToString(ReadField("id")[0]) : "-1");
			Tdow = DTVTabl("Rdow", "my_dowod");
			Tfak = DTVTabl("Rfak", "faktura");
			// TfakW is reset to blanks and zeros on each reload.
			TfakW = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
		}
	}
}
