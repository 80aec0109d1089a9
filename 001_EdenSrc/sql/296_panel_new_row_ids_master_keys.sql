-- A record added on a shipped panel is stored: ControlPanelDataController.Save casts the new row's id, and a
-- new row gets its values only from its columns' def_fun (or its panel's routine 5, which none of these writes
-- id in). Each shipped panel allowing adding whose id had no def_fun takes the next value of its table's
-- sequence (E_DEKLARACJE shows the view v_e_deklaracje over e_deklaracje), and each detail panel (its _where
-- col = :MASTER.x) gives its key column the master's x, as the panels that store their rows already do.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = v.seq
FROM iksys.a1 a, (VALUES
    ('AE03ZAD', 'iksys.users_zadania_id_seq'), ('AE09', 'firma_grupy_upr_id_seq'), ('AE09OS', 'firma_grupy_upr_osoby_id_seq'),
    ('AE10', 'ka_perso_id_seq'), ('AO03B', 'e_deklaracje_conf_id_seq'), ('BF01WYC', 'ks_bank_poz_temp_id_seq'), ('DR01BS',
    'ks_plandow_poz_id_seq'), ('DR01BSL', 'ks_plan_b_id_seq'), ('DR01BSM', 'ks_plan_b_id_seq'), ('DR01BSO', 'ks_plan_b_id_seq'),
    ('DR01BSP', 'ks_plan_b_id_seq'), ('DR01BSR', 'ks_plan_b_id_seq'), ('DR01BSS', 'ks_plan_b_id_seq'), ('DR01D',
    'ks_planzsz_id_seq'), ('DR01F', 'ks_meldunki_id_seq'), ('DR01FSPEC', 'ks_meldunki_spec_id_seq'), ('DR01G', 'ks_protokol_id_seq'),
    ('DR01GSPEC', 'ks_protokol_spec_id_seq'), ('DR01MSPEC', 'ks_meldunekd_poz_id_seq'), ('DR01PRIROLIO', 'ks_plan_b_id_seq'),
    ('DR01ZALVITRO', 'ks_plan_b_id_seq'), ('DS06', 'sl_obiekt_id_seq'), ('DS12S', 'ks_meldunek_spec_id_seq'), ('E_DEKLARACJE',
    'e_deklaracje_id_seq'), ('E_DEKLARACJE_ATTACHMENTS', 'e_deklaracje_id_seq'), ('E_DEKLARACJE_ATTACHMENTS_SPEC',
    'e_deklaracje_spec_id_seq'), ('E_DEKLARACJE_SPEC', 'e_deklaracje_spec_id_seq'), ('F1ODSBUD', 'ks_ods_bud_id_seq'), ('FR03',
    'ks_kompensata_id_seq'), ('FR03S', 'ks_kompensata_poz_id_seq'), ('FR04S', 'ks_notaods_poz_id_seq'), ('FR05S',
    'ks_wezwanie_poz_id_seq'), ('FR08S', 'rb_spec_id_seq'), ('HB02', 'ka_brygady_poz_id_seq'), ('HELPPANEL',
    'iksys.help_panel_id_seq'), ('HF06', 'ka_kurch_temp_id_seq'), ('HR01', 'ka_perso_id_seq'), ('HR01D1A',
    'ka_przebieg_pracy_id_seq'), ('HR01D1A_S', 'ka_przebieg_pracy_wyl_id_seq'), ('HR01D1C', 'ka_ew_swiad_id_seq'), ('HR01D2A',
    'ka_rodzina_id_seq'), ('HR01D2B', 'ka_dokumenty_id_seq'), ('HR01D2C', 'ka_adresy_id_seq'), ('HR01D3A',
    'ka_szkolenia_bhp_id_seq'), ('HR01D3B', 'ka_badania_id_seq'), ('HR01D3C', 'ka_niepelnosprawnosc_id_seq'), ('HR01D3F',
    'ka_wyposazenie_id_seq'), ('HR01D4A', 'ka_kary_nagrody_id_seq'), ('HR02', 'ka_perso_id_seq'), ('HR026', 'ka_badania_id_seq'),
    ('HR04V2BZ', 'ka_harmpla_id_seq'), ('HR05V2BZ', 'ka_harmbza_id_seq'), ('HR05V2N', 'ka_niepelnosprawnosc_id_seq'), ('HR08RCP',
    'ka_rcp_id_seq'), ('HR11', 'ka_umowy_id_seq'), ('HR11E1C', 'ka_pozyczki_id_seq'), ('HR11N4', 'ka_nieskladkowe_id_seq'),
    ('HR11N5', 'ka_urlopy_plan_id_seq'), ('HR11P1', 'pl_podatki_id_seq'), ('HR11PODC', 'pl_podstchor_id_seq'), ('HR11SOD',
    'ka_angaze_id_seq'), ('HR11T', 'ka_umowy_id_seq'), ('HR11U1', 'ka_umowa_id_seq'), ('HR11U2', 'ka_angaze_id_seq'), ('HR11W',
    'ka_wydruki_id_seq'), ('HR11WT', 'ka_wydruki_id_seq'), ('HR20C', 'delegacje_id_seq'), ('HR20D', 'delegacje_poz_id_seq'),
    ('HR20DRACH', 'delegacje_rach_id_seq'), ('HS04', 'ka_harmsla_id_seq'), ('HS10W', 'ka_wyposazenie_przydzial_id_seq'), ('HS14',
    'ka_dkalen_id_seq'), ('HS20', 'ka_przegladarka_id_seq'), ('KA08', 'ks_plan_pk_id_seq'), ('KA36', 'wpx_proj_id_seq'), ('KA37',
    'wpx_temat_id_seq'), ('KS12A', 'sl_temat_id_seq'), ('KS15', 'ks_opisy_druk_id_seq'), ('KSDZIAL', 'ka_slownik_poz_id_seq'),
    ('KSGRUPA', 'ka_slownik_poz_id_seq'), ('KSUPRAWNIENIA', 'ka_slownik_poz_id_seq'), ('KSURZEDYSKARB', 'ka_urzedy_skarb_id_seq'),
    ('MAILCONFIG', 'email_config_id_seq'), ('MI02SPEC', 'mg_asn_bc_poz_id_seq'), ('MR01NAD', 'mg_velsavik_opis_id_seq'), ('MR01PSER',
    'mg_serie_id_seq'), ('MR01SPEC', 'mg_velsavik_pozycje_id_seq'), ('MR01SPECCEN', 'mg_ceny_id_seq'), ('MR02S',
    'mg_kosztorys_poz_id_seq'), ('MR02SA', 'mg_kosztorys_velsavik_poz_id_seq'), ('MR02SB', 'mg_kosztorys_velsavik_id_seq'),
    ('MR02SGR', 'mg_kosztorys_grupy_id_seq'), ('MR04', 'ks_umowy_id_seq'), ('MS01KRATY', 'kraty.mg_slin_parametry_id_seq'),
    ('MUR04BK', 'rodo_zgody_id_seq'), ('MUR04BP', 'rodo_zgody_id_seq'), ('NI01', 'na_grupy_inw_id_seq'), ('NI02SPEC',
    'na_arkusze_inw_poz_id_seq'), ('NN01', 'na_zlec_naprawy_id_seq'), ('NN01CZAS', 'na_zlec_czas_id_seq'), ('NN01CZESCI',
    'na_zlec_materialy_id_seq'), ('NN04', 'na_zlec_naprawy_id_seq'), ('NR01', 'na_velsavik_id_seq'), ('NR01SPEC',
    'na_velsavik_pozycje_id_seq'), ('NS01', 'na_slin_id_seq'), ('OCA02', 'ocynk.sl_punkty_id_seq'), ('OCA03',
    'ocynk.sl_receptura_id_seq'), ('OCR01', 'ocynk.oc_oferta_id_seq'), ('OCR01SPEC', 'ocynk.oc_oferta_spec_id_seq'), ('OCR02SPEC',
    'ocynk.oc_przyjecie_spec_id_seq'), ('OCR03', 'ocynk.oc_podwieszanie_id_seq'), ('OCR05', 'ocynk.oc_wydanie_id_seq'),
    ('OR01KONTAKT', 'mg_zam_wlasne_os_kontakt_id_seq'), ('PA07', 'pl_skladniki_id_seq'), ('PA12', 'pl_bparch_kor_id_seq'), ('PIT11T',
    'pl_pit11_2013_id_seq'), ('PKPOPERATOR', 'zallelor_operator_id_seq'), ('PKPREJ5', 'sam_pojazdy_id_seq'), ('PKPREJ5A',
    'sam_trasy_id_seq'), ('PKPREJ6', 'sam_koszty_id_seq'), ('PN01', 'pl_listy_id_seq'), ('PN01S', 'pl_listy_spec_id_seq'),
    ('PN01SP1', 'pl_podatki_id_seq'), ('PN02', 'pl_listy_id_seq'), ('PN02S', 'pl_bpeditb_id_seq'), ('PN03', 'pl_listy_id_seq'),
    ('PN03S', 'pl_bpeditb_id_seq'), ('PN03SK', 'pl_koszty_id_seq'), ('PN04', 'pl_listy_id_seq'), ('PN04S', 'pl_bpeditb_id_seq'),
    ('PN05', 'pl_listy_id_seq'), ('PN05S', 'pl_bpeditb_id_seq'), ('PR03', 'pl_komornik_id_seq'), ('PR04', 'ka_pozyczki_id_seq'),
    ('PR05', 'pl_sk_ubez_id_seq'), ('PR14C', 'ka_kurchb_id_seq'), ('PRO00P', 'produkcja.projekt_oferty_id_seq'), ('PRO00PT',
    'produkcja.projekt_oferty_spec_id_seq'), ('PRO00PWAL', 'produkcja.projekt_oferty_id_seq'), ('PRO05', 'ks_umowy_id_seq'),
    ('PRO12', 'produkcja.temp_kody_kreskowe_id_seq'), ('PRO14', 'produkcja.temp_kody_kreskowe_id_seq'), ('PRO16',
    'produkcja.temp_kody_kreskowe_id_seq'), ('PRO17', 'produkcja.ocena_pracy_id_seq'), ('PRO19',
    'produkcja.temp_kody_kreskowe_id_seq'), ('PRR01_MAPA', 'kraty.kr_mapy_id_seq'), ('PRR02_MAPA', 'kraty.kr_mapy_id_seq'), ('PRR06',
    'kraty.kr_wysylki_id_seq'), ('PRR06K', 'kraty.kr_wysylki_id_seq'), ('PRR07P', 'kraty.kro_zamowienia_ofer_id_seq'), ('PRS08',
    'kraty.kr_szablony_teksty_id_seq'), ('RODOTYPY', 'rodo_typy_zgod_id_seq'), ('SA07', 'dekre_id_seq'), ('SEA02',
    'se_korespondencja_id_seq'), ('SEA02UPR', 'se_uprawnienia_id_seq'), ('SEA03', 'se_dziennik_id_seq'), ('SEA03UPR',
    'se_uprawnienia_id_seq'), ('SEKPFZ', 'ks_faz_id_seq'), ('SEKPFZSPEC', 'ks_faz_poz_id_seq'), ('SEZR01', 'ks_faz_id_seq'),
    ('SEZR01SPEC', 'ks_faz_poz_id_seq'), ('SLKZIS', 'ka_kzis_id_seq'), ('SR01NAD', 'mg_sprzedaz_opis_id_seq'), ('SR01POZ',
    'mg_velsavik_pozycje_id_seq'), ('SR01PSER', 'mg_serie_id_seq'), ('SR03SER', 'mg_serie_id_seq'), ('SR04', 'mg_rej_ab_id_seq'),
    ('SR06SPEC', 'mg_wpl_park_spec_id_seq'), ('SR07', 'zallelor_wywoz_id_seq'), ('SR07SPEC', 'zallelor_wywoz_spec_id_seq'), ('TR01',
    'st_stewi_id_seq'), ('TR01D', 'st_stdow_id_seq'), ('TR01DK', 'st_koszt_id_seq'), ('TR01DS', 'st_stdow_poz_id_seq'), ('TR01K',
    'st_koszt_id_seq'), ('TS04', 'st_kst_id_seq'), ('WI02SPEC', 'wp_arkusze_inw_poz_id_seq'), ('WR01', 'wp_ewidencja_id_seq'),
    ('WR01DOK', 'wp_dokumenty_id_seq'), ('WR02WZ', 'wp_dokumenty_id_seq'), ('ZALICZKI_CR', 'ks_zaliczka_roz_id_seq'), ('ZALICZKI_KS',
    'ks_zaliczka_roz_id_seq'), ('ZAR01NOTA', 'ks_nota_kor_id_seq'), ('ZAR01SPEC', 'ks_faz_poz_id_seq'), ('ZAR01SPECMG_PZ',
    'mg_velsavik_pozycje_id_seq'), ('ZAR01TERM', 'ks_faz_termp_id_seq'), ('ZR01', 'ks_faz_id_seq'), ('ZR01JPK', 'ks_faz_jpk_id_seq'),
    ('ZR03', 'ks_zaliczka_id_seq'), ('ZR03S', 'ks_zaliczka_roz_id_seq'), ('ZR07', 'ks_nota_kor_id_seq'), ('ZS08', 'ks_umowy_id_seq'),
    ('ZS08S', 'ks_umowy_poz_id_seq'),
    -- the foreign orders (OR02, OR02NAP below a repair order) allow adding by their own routine 3 (Edycja)
    ('OR02', 'mg_zam_obce_id_seq'), ('OR02NAP', 'mg_zam_obce_id_seq')
) AS v (panel, seq)
WHERE a.object_name = v.panel AND a2.id_a1 = a.id AND a2.mapping_name = 'id' AND coalesce(a2.def_fun, '') = '';

UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = v.master_column
FROM iksys.a1 a, (VALUES
    ('AE09OS', 'id_firma_grupy_upr', 'id'), ('DR01BS', 'id_ks_plandow', 'id'), ('DR01BSR', 'id_sl_obiekt', 'id_sl_obiekt'),
    ('DR01FSPEC', 'id_ks_meldunki', 'id'), ('DR01GSPEC', 'id_ks_protokol', 'id'), ('DR01MSPEC', 'id_ks_meldunekd', 'id'), ('DS12S',
    'id_ks_meldunek', 'id'), ('HR11WT', 'id_ka_umowy', 'id'), ('KSRACHBANK', 'id_kontr_perso', 'id_kontr_perso'), ('KSRACHBANKKONTR',
    'id_kontr', 'id'), ('MI02SPEC', 'id_mg_asn_bc', 'id'), ('MR01SPEC', 'id_mg_velsavik', 'id'), ('MR02S', 'id_mg_kosztorys', 'id'),
    ('MR02SA', 'id_mg_kosztorys_velsavik', 'id'), ('MR02SB', 'id_mg_kosztorys', 'id'), ('MR02SGR', 'id_mg_kosztorys', 'id'),
    ('NI02SPEC', 'id_na_arkusze_inw', 'id'), ('NN01CZAS', 'id_na_zlec_naprawy', 'id'), ('NN01CZESCI', 'id_na_zlec_naprawy', 'id'),
    ('NR01SPEC', 'id_na_velsavik', 'id'), ('OC_POMIARY', 'id_oc_odwieszanie_spec', 'id'), ('OR01KONTAKT', 'id_mg_zam_wlasne', 'id'),
    ('PKPREJ5A', 'id_sam_pojazdy', 'id'), ('PKPREJ6', 'id_sam_pojazdy', 'id'), ('PN02S', 'id_pl_listy', 'id'), ('PRO00P',
    'id_projekt', 'id'), ('PRO00PT', 'id_projekt_oferty', 'id'), ('PRO00PWAL', 'id_projekt', 'id'), ('SEA02UPR',
    'id_se_korespondencja', 'id'), ('SEA03UPR', 'id_se_dziennik', 'id'), ('SEKPFZSPEC', 'id_ks_faz', 'id'), ('SEZR01SPEC',
    'id_ks_faz', 'id'), ('SR06SPEC', 'id_mg_wpl_park', 'id'), ('SR07SPEC', 'id_zallelor_wywoz', 'id'), ('TR01D', 'id_st_stewi',
    'id'), ('TR01DK', 'id_st_stewi', 'id_st_stewi'), ('TR01DS', 'id_st_stdow', 'id'), ('TR01K', 'id_st_stewi', 'id'),
    ('OR02NAP', 'id_na_zlec_naprawy', 'id')
) AS v (panel, key_column, master_column)
WHERE a.object_name = v.panel AND a2.id_a1 = a.id AND a2.mapping_name = v.key_column AND coalesce(a2.def_fun, '') = '';

-- The lines of a galvanizing receipt (OCR02SPEC below OCR02) did not select their receipt's key: it is
-- selected, hidden, and taken from the master.
UPDATE iksys.a1 SET _select = _select || ', id_oc_przyjecie' WHERE object_name = 'OCR02SPEC' AND _select !~ 'id_oc_przyjecie';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, 11, 'id_oc_przyjecie', 'id_oc_przyjecie', 'TextBox', 'Master', 'id' FROM iksys.a1 a
WHERE a.object_name = 'OCR02SPEC' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'id_oc_przyjecie');

-- A norm of an employment period (HR05V2N, opened from HR05V2) belongs to the period's employee, as its _where reads him.
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT id_ka_perso FROM ka_umowy WHERE id = :HR05V2.id'
FROM iksys.a1 a WHERE a.object_name = 'HR05V2N' AND a2.id_a1 = a.id AND a2.mapping_name = 'id_ka_perso' AND coalesce(a2.def_fun, '') = '';
