/*
 * Prepares data for an invoice report: it reads a VAT flag for the sale, makes sure the sale has a
 * row in mg_lp_fas, loads the invoice header into the DF dictionary, and builds two payment-term
 * queries in s_term1 and s_term2. DF, vatNew and the term queries are fields of the partial class
 * that other report code reads. The term query is first built against mg.faktura_termp_select. If
 * the database has a function mg.faktura_termp_tabela, that function is handed the finished query
 * text, and both term queries are repointed to s_term0.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF : ReportBase
    {
        /// <summary>
        /// Runs its steps strictly in order, because each SqlSetCommand replaces the current
        /// command and the parameters added after it belong to that command only.
        /// </summary>
        public void A90()
        {
            // coalesce turns a null vat_grosz into 0, so the flag is false both when the value is
            // missing and when it is zero or negative.
            SqlSetCommand("select coalesce(vat_grosz,0)>0 as new_vat from mg_sprzedaz s where s.id=:FAKT_id ");
            SqlOpenQuery(14, "VAT");
            TVAT = ReadSelect(14);

            // vatNew takes the first value read from query 14, which is the single boolean column
            // new_vat.
            vatNew = TVAT[0];
            // Only checks whether any mg_lp_fas row points at this sale; the selected value itself
            // is not used.
            SqlSetCommand(@" SELECT 1 from mg_lp_fas where id_mg_sprzedaz=:idd ");
            SqlAddParameterT<long>("idd", FAKT_id);
            SqlOpenQuery(29);
            TO = ReadSelect(29);
            // IsSelect is read straight after query 29, so mg.mg_fas_lp_add runs for FAKT_id only
            // when that lookup found no row.
            if (!IsSelect)
            {
                SqlSetCommand(@" SELECT mg.mg_fas_lp_add(:idd) ");
                SqlAddParameterT<long>("idd", FAKT_id);
                SqlOpenDml();
            }

            // The header function returns untyped records, so PostgreSQL needs this column
            // definition list. Its names, types and order must match what
            // mg_faktura_naglowek_select4 returns, and those names become the keys of DF.
            string s_raport_faktura = @"
            select *
            from mg.mg_faktura_naglowek_select4(:lang, :FAKT_id)
               x ( f_nazwa1 text, f_nazwa1w text,  f_nazwa2 text, f_nazwa2w text,  f_nazwa3 text, f_nazwa3w text,  f_adres1 text, f_adres1w text,  f_adres2 text, f_adres2w text,  f_naznip text, f_naznipw text,
                    telefon  text, telefon_w text,  regon text, kapital numeric, krs text, opis_krs text, bdo text, 
                    k_nazwa1 text, k_nazwa1w text,  k_nazwa2 text, k_nazwa2w text,  k_nazwa3 text, k_nazwa3w text,  k_adres1 text, k_adres1w text,  k_adres2 text, k_adres2w text,  k_naznip text, k_naznipw text,
                    w_nazwa1 text, w_nazwa1w text,  w_nazwa2 text, w_nazwa2w text,  w_nazwa3 text, w_nazwa3w text,  w_adres1 text, w_adres1w text,  w_adres2 text, w_adres2w text,
                    o_nazwa1 text, o_nazwa1w text,  o_nazwa2 text, o_nazwa2w text,  o_nazwa3 text, o_nazwa3w text,  o_adres1 text, o_adres1w text,  o_adres2 text, o_adres2w text,  o_naznip text, o_naznipw text,
                    str text,           anul bool,             koperta_top int,     koperta_x1 int,     koperta_nip int,
                    logo_nazwa text,    logo_x text,           logo_y text,         logo_dx text,       logo_dy text,
                    tytul text, 		tytul1 text,        nr_faktury text,       druk_orkop bool,     oryginal text, kopia text,
                    korekta_do text,    typ_ckz text,
                    duplikat text,      d_duplikatu text,      d_duplikatu_w text,
                    nr_kontr text,      nr_kontr_w text,
                    d_wystawienia text, d_wystawienia_w text,  d_sprzedazy text,    d_sprzedazy_w text,    d_vat text,         d_vat_w text,
                    bank_opis_pln text, bank_opis_pln_w text,  bank_swift_pln_w text, bank_adres_pln text, bank_adres_pln_w text, rach_bank_pln text, rach_bank_pln_w text,
                    bank_opis_wal text, bank_opis_wal_w text,  bank_swift_wal_w text,bank_adres_wal text, bank_adres_wal_w text, rach_bank_wal text, rach_bank_wal_w text,
                    spzap1 text,        spzap1_w text,         spzap2 text,         spzap2_w text,         t_platnosci text,   t_platnosci_w text,
                    razem text, razem_j text, razem_do_zaplaty text,   kwota_do_zaplaty text,    slownie text,
                    zloty text,              grosz text,               dziekujemy text,
                    podpis_sprzedawca0 text, podpis_sprzedawca1 text, podpis_sprzedawca2 text,  podpis_sprzedawca3 text,
                    podpis_nabywca0 text,    podpis_nabywca1 text,    podpis_nabywca2 text,     podpis_nabywca3 text,
            	   podpis_sporzadzil0 text,    podpis_sporzadzil1 text,
                    nazwisko_sporzadzil text,
                    margines_left int,       margines_gora int,        margines_dol int,
                    netto_brutto text,       b_uslugowa text,          alg_wydruku text,
                    druk_vat bool,           druk_rab bool,            i_egzemplarzy int,
                    b_dekret_fk bool, b_dekret bool, ponow_dekret bool, rok int, mc int,  nazwisko text,
                    d_od_do bool, druk_przelew bool,  rodzaj text,    n_opis text,   n_opis_w text,
                    konto text,        konto_w text, konto_zam text,	konto_zam_w text,      dok_magazynowe text, dok_magazynowe_w text,
                    nr_umowy text,     nr_umowy_w text,    d_umowy text,        d_umowy_w text,
                    nr_zlece text,     nr_zlece_w text,    nr_zlece_opis text,  nr_zlece_opis_w text,
                    zad_tytul text,    zad_tytul_w text,   zad_kods text,       zad_kods_w text,       fas_opis text, fas_opis_w text,
                    nr_paragonu text,  nr_paragonu_w text,
                    k01_lporz1 text, k02_nazwa1 text, k03_okres1 text, k04_pkwiu1 text, k05_jmiar1 text, k06_ilosc1 text, k07_cenaj1 text, k07b_cenaj1 text, k08_rabat1 text, k09_cenar1 text, k09b_cenar1 text, k10_netto1 text, k11_prvat1 text, k12_kwvat1 text, k13_brutto1 text,
                    k01_lporz2 text, k02_nazwa2 text, k03_okres2 text, k04_pkwiu2 text, k05_jmiar2 text, k06_ilosc2 text, k07_cenaj2 text, k07b_cenaj2 text, k08_rabat2 text, k09_cenar2 text, k09b_cenar2 text, k10_netto2 text, k11_prvat2 text, k12_kwvat2 text, k13_brutto2 text,
                    k01_lporz3 text, k02_nazwa3 text, k03_okres3 text, k04_pkwiu3 text, k05_jmiar3 text, k06_ilosc3 text, k07_cenaj3 text, k07b_cenaj3 text, k08_rabat3 text, k09_cenar3 text, k09b_cenar3 text, k10_netto3 text, k11_prvat3 text, k12_kwvat3 text, k13_brutto3 text,
                    symbw text,  symbw_w text,  kurs text,  kurs_w text,  nazwa_kursu text,  nazwa_kursu_w text,  data_kursu text,  data_kursu_w text, kurs_num numeric,
                    l_nazwa1_w text, l_nazwa2_w text, l_nazwa3_w text, l_adres1_w text, l_adres2_w text, nag_faktura_paragon text,korekta_formalne boolean,bylo_formalne text,jest_formalne text,powod_formalne text,sa_pozycje boolean
                  )
                         ";

            SqlSetCommand(s_raport_faktura);
            SqlAddParameter("lang", c_lang);
            SqlOpenQuery(5, "DF");
            // DF is keyed by the column names in the definition list above, so lookups such as
            // DF["o_nazwa1"] depend on that list.
            DF = ReadSelectDict(5);

            // Supplies a fixed label for o_nazwa1 when o_nazwa1w has text but o_nazwa1 is empty.
            // When both are empty, or o_nazwa1 is already set, nothing changes.
            if ( DF["o_nazwa1w"] != "" && DF["o_nazwa1"] == "" )
            {
                DF["o_nazwa1"] = "Odbiorca/Miejsce dostawy";
            }

            string selectTermy;

            // XXX is a placeholder that is later replaced by the column list in _select. The
            // definition list must match the output of faktura_termp_select.
            selectTermy = @"
                select XXX
                from mg.faktura_termp_select(:lang, :FAKT_id)
                 x( bank_opis_pln text, bank_opis_pln_w text, bank_swift_pln_w text, bank_adres_pln text, bank_adres_pln_w text, rach_bank_pln text, rach_bank_pln_w text,
                    bank_opis_wal text, bank_opis_wal_w text, bank_swift_wal_w text, bank_adres_wal text, bank_adres_wal_w text, rach_bank_wal text, rach_bank_wal_w text,
                    spzap1 text, spzap1_w text, spzap2 text, spzap2_w text,
                    t_platnosci text, t_platnosci_w text,
                    kwota_pln text,
                    kwota_pln_w numeric,
                    symbw_pln text,
                    kwota_wal text,
                    kwota_wal_w numeric,
                    symbw_wal text,
                    opis text,
                    b_zaplata boolean,
                    ilosc_terminow integer
                  )
                         ";
            // Aliases the _pln columns to currency-neutral names such as bank_opis and kwota, so
            // later code reads the same names whichever currency is chosen.
            _select = @"
            	   bank_opis_pln    as bank_opis,   bank_opis_pln_w  as bank_opis_w,
            	   bank_swift_pln_w as bank_swift_w,
                    bank_adres_pln   as bank_adres,  bank_adres_pln_w as bank_adres_w,
            	   rach_bank_pln    as rach_bank ,  rach_bank_pln_w  as rach_bank_w,
                    kwota_pln as kwota, kwota_pln_w as kwota_w,symbw_pln as symbw,
                    spzap1, spzap1_w, spzap2, spzap2_w,
                    t_platnosci, t_platnosci_w,
                    opis,
                    b_zaplata,
                    ilosc_terminow
                    	 ";
            // For c_zwal "W", every "_pln" becomes "_wal", so "bank_opis_pln as bank_opis" turns
            // into "bank_opis_wal as bank_opis". The aliases carry no "_pln", so they stay the
            // same.
            if (c_zwal == "W")
                _select = Replace(_select, "_pln", "_wal");
            
            selectTermy = Replace(selectTermy, "XXX", _select);

            // The two queries differ only in the b_zaplata filter. Both are ordered by
            // t_platnosci_w and still contain the :lang and :FAKT_id placeholders, which need
            // binding when they run.
            this.s_term1 = selectTermy + " where b_zaplata=false order by t_platnosci_w";
            this.s_term2 = selectTermy + " where b_zaplata=true  order by t_platnosci_w";

            // Looks in the PostgreSQL catalog for a function named faktura_termp_tabela in schema
            // mg. exists always yields one boolean row.
            SqlSetCommand("select exists (SELECT 1 FROM pg_proc pr left join pg_namespace  on pg_namespace.oid=pr.pronamespace WHERE pg_namespace.nspname='mg' AND pr.proname='faktura_termp_tabela' )");
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            if (KOM[0])
            {
                // The query text is passed to the database as a plain string, so its placeholders
                // cannot be bound there and are inlined instead. In the language literal, single
                // quotes are doubled, so a value O'x becomes 'O''x'.
                selectTermy = Replace(selectTermy, ":FAKT_id", ToString(FAKT_id));
                selectTermy = Replace(selectTermy, ":lang", "'" + Convert.ToString((object)c_lang).Replace("'", "''") + "'");

                // Passes the fully inlined term query as text, together with the name s_term0.
                SqlSetCommand("select mg.faktura_termp_tabela(:_sel::text,'s_term0'::text)");
                SqlAddParameter<string>("_sel", selectTermy);
                SqlOpenDml();
                // Both term queries are overwritten to read s_term0 with the same b_zaplata split
                // and ordering. They no longer need parameters.
                s_term1 = "select * from s_term0 where b_zaplata=false order by t_platnosci_w";
                s_term2 = "select * from s_term0 where b_zaplata=true  order by t_platnosci_w";
            }
        }
    }
}
