-- Eden host schema (001): what the start, the login and the shared tables need, in their plainest
-- working form. Loaded first (file name order) into the database that eden.cfg's connection names;
-- each part adds its own file for the tables only its scripts use and, for a column it needs on a
-- shared table, ALTER TABLE ... ADD COLUMN IF NOT EXISTS.
-- The licence's workstation count (iksys.nf_cnf.workstation_count) ships empty.

CREATE SCHEMA IF NOT EXISTS iksys;

-- Users of the program (PostgreSQL roles of the same name) and their settings.
CREATE TABLE iksys.users (
    id bigserial PRIMARY KEY,
    user_name text NOT NULL UNIQUE,
    real_name text,
    osoba text,
    is_service boolean NOT NULL DEFAULT false,
    readonly boolean NOT NULL DEFAULT false,
    oddzial smallint,
    parametry text[],
    baza_name text,
    path_spooler text,
    drugie_haslo text,
    can_add_users boolean NOT NULL DEFAULT false,
    skaner_kodow_kreskowych boolean NOT NULL DEFAULT false,
    nr_tel text,
    haslo_data_zmiany timestamp,
    haslo_ile_prob_nieudanych integer NOT NULL DEFAULT 0,
    haslo_ip_login text
);

-- Each user's working period (year/month of the books and of the calendar).
CREATE TABLE iksys.users_mc (
    id bigserial PRIMARY KEY,
    user_name text NOT NULL,
    modul text,
    rok integer,
    mc integer,
    rok_kal integer,
    mc_kal integer,
    ksiegi text,
    archiw boolean NOT NULL DEFAULT false
);

-- Sessions of the program's users (AuthorizeHelper: double login, user count).
CREATE VIEW iksys.v_user_stats AS
SELECT a.datname::text AS datname,
       a.usename::text AS usename,
       a.client_addr::text AS client_addr,
       a.pid AS procpid,
       count(*) OVER (PARTITION BY a.datname, a.usename) AS conn_count,
       u.nr_tel
FROM pg_stat_activity a
LEFT JOIN iksys.users u ON u.user_name = a.usename
WHERE a.backend_type = 'client backend';

-- The firm's data (CompanyDataProvider); the newest row counts.
CREATE TABLE iksys.nf_cnf (
    id serial PRIMARY KEY,
    nazwa_linia_1 text,
    nazwa_linia_2 text,
    nazwa_linia_3 text,
    kodpo text,
    poczta text,
    ulica text,
    numer text,
    nip text,
    regon text,
    idfirm text,
    idoddz text,
    googlemapskey text,
    workstation_count integer,
    kapital numeric,
    krs text,
    opis text,
    druk_stop boolean
);

-- Parameters by code (iksys.parametry('KOD')).
CREATE TABLE iksys.parametry (
    kod text PRIMARY KEY,
    wartosc text
);

CREATE FUNCTION iksys.parametry(text) RETURNS text
LANGUAGE sql STABLE AS $$ SELECT wartosc FROM iksys.parametry WHERE kod = $1 $$;

-- The firm's password policy (PasswordPolicyHelper) and person-picker settings (KontrPersoHelper).
CREATE TABLE firma (
    id serial PRIMARY KEY,
    haslo_il_dni_wazne integer,
    haslo_il_godz_bez_zmian integer,
    haslo_blokada_po_ilu_probach integer,
    haslo_admin_zmienia boolean NOT NULL DEFAULT false,
    haslo_dlugosc_min integer,
    haslo_litery_male boolean NOT NULL DEFAULT false,
    haslo_litery_duze boolean NOT NULL DEFAULT false,
    haslo_cyfry boolean NOT NULL DEFAULT false,
    haslo_znaki_spec boolean NOT NULL DEFAULT false,
    id_kontr_perso_var_view integer,
    id_kontr_perso_tekst text,
    -- The accounting block (BKF12): year,month,month,day,hour,minute,user; read by every panel's lock check.
    ksieg_bloka text,
    -- How a new contractor is numbered (KS01, KONTRSPR, KSKONTR_KR: PAN, RAB and NRSSW key it otherwise, any other kind by its
    -- short name), the ledger numbers' lengths of employees (KS02) and contractors of mandate (KS03), the last backup's error.
    nrkontr_rodz text, nrpridep_dl smallint, nrpridez_dl smallint, dump_error text
);

-- Permission groups: who is in them, and what they allow on each object (ControlPermission).
CREATE TABLE firma_grupy_upr (
    id bigserial PRIMARY KEY,
    nazwa text
);

CREATE TABLE firma_grupy_upr_osoby (
    id bigserial PRIMARY KEY,
    id_firma_grupy_upr bigint NOT NULL REFERENCES firma_grupy_upr (id),
    user_name text NOT NULL
);

CREATE TABLE firma_grupy_upr_spec (
    id bigserial PRIMARY KEY,
    id_firma_grupy_upr bigint NOT NULL REFERENCES firma_grupy_upr (id),
    lporz integer,
    object_name text,
    opis text,
    button text,
    grid text,
    grid_column text,
    grid_where text,
    grid_tab text,
    readonly boolean NOT NULL DEFAULT false
);

-- User settings by name; user_name '*' holds the defaults (SettingsHelper).
CREATE TABLE setting (
    id bigserial PRIMARY KEY,
    user_name text NOT NULL,
    name text NOT NULL,
    value text
);

-- Messages between users (NotifyHelper).
CREATE TABLE iksys.messages (
    id bigserial PRIMARY KEY,
    _from text,
    _to text,
    message text,
    data timestamp,
    already_read boolean NOT NULL DEFAULT false
);

-- Panel and row locks held by the users (ControlPanelLockController, Locks).
CREATE TABLE iksys.locked_panel (
    id bigserial PRIMARY KEY,
    user_name text NOT NULL DEFAULT session_user,
    panel_name text,
    modul text,
    modul_long text,
    master_text text,
    master_panel text,
    id_panel bigint,
    data timestamp NOT NULL DEFAULT now()
);

CREATE TABLE iksys.locked_row (
    id bigserial PRIMARY KEY,
    user_name text NOT NULL DEFAULT session_user,
    from_name text,
    row_id bigint,
    data timestamp NOT NULL DEFAULT now()
);

-- Database connections opened by scripts (OpenConn); connect_string is stored encrypted, in hex.
CREATE TABLE iksys.my_connect (
    kod integer PRIMARY KEY,
    connect_string text
);

-- Contractors and persons, and their change logs that the local cache reads (DtvCache).
CREATE TABLE kontr (
    id bigserial PRIMARY KEY,
    nip text,
    nr_kontr text,
    skrot text
);

CREATE TABLE ka_perso (
    id bigserial PRIMARY KEY,
    nip text,
    nr_pridep text,
    nr_pridez text,
    nazwisko text,
    imie text
);

CREATE TABLE kontr_perso (
    id bigserial PRIMARY KEY,
    kp char(1) NOT NULL,
    id_kontr bigint REFERENCES kontr (id),
    id_perso bigint REFERENCES ka_perso (id)
);

CREATE TABLE kontr_arch (id bigint, operation char(1), startdate timestamp, enddate timestamp);
CREATE TABLE ka_perso_arch (id bigint, operation char(1), startdate timestamp, enddate timestamp);
CREATE TABLE kontr_perso_arch (id bigint, operation char(1), startdate timestamp, enddate timestamp);

-- Panel definitions (DalvofenBuilder): a1 panels, a2 their columns, a7 controls, a6 the tree of
-- each form ("dalvofen"), grid_color the row colours.
CREATE TABLE iksys.a1 (
    id bigserial PRIMARY KEY,
    object_name text NOT NULL UNIQUE,
    tekst text,
    _select text,
    _from text,
    _where text,
    _order_by text,
    _filter text,
    _alias text,
    lp_rec boolean NOT NULL DEFAULT false,
    enable_insert boolean NOT NULL DEFAULT false,
    enable_update boolean NOT NULL DEFAULT false,
    enable_delete boolean NOT NULL DEFAULT false,
    enable_drag_cols boolean NOT NULL DEFAULT false,
    av_algor boolean NOT NULL DEFAULT false,
    splitter_distance smallint,
    "ToolStrips" text,
    dock text,
    x integer,
    y integer,
    width integer,
    height integer,
    wstaw_kropki text,
    master_text text,
    preselect text,
    tabs text,
    funselect text,
    viewer boolean NOT NULL DEFAULT false,
    refresh_msg boolean NOT NULL DEFAULT false,
    refresh_receive text,
    block_archive boolean NOT NULL DEFAULT false,
    master_arrows boolean NOT NULL DEFAULT false,
    var_view integer NOT NULL DEFAULT 0,
    var_ctrl integer NOT NULL DEFAULT 0,
    bloka boolean NOT NULL DEFAULT false
);

CREATE TABLE iksys.a2 (
    id bigserial PRIMARY KEY,
    id_a1 bigint NOT NULL REFERENCES iksys.a1 (id),
    lp smallint,
    mapping_name text NOT NULL,
    tekst text,
    class_name text,
    grid_edit text,
    var_ctrl smallint NOT NULL DEFAULT 0,
    var_view smallint NOT NULL DEFAULT 0,
    text_on_top boolean NOT NULL DEFAULT false,
    x smallint,
    y smallint,
    width smallint,
    height smallint,
    upper_lower text,
    cb_select text,
    cb_init text,
    cb_editable boolean NOT NULL DEFAULT false,
    cb_filter text,
    enabled boolean NOT NULL DEFAULT true,
    readonly boolean NOT NULL DEFAULT false,
    mask text,
    def_fun text,
    def_fun_par text,
    val_not_null boolean NOT NULL DEFAULT false,
    val_min_max text,
    val_regex text,
    val_pg text,
    val_alg text,
    val_type smallint,
    spec_fk boolean NOT NULL DEFAULT false,
    spec_fk_grid text,
    kropki_x smallint,
    kropki_y smallint,
    kropki_width smallint,
    kropki_height smallint,
    kropki_dalvofen text,
    cv_algor boolean NOT NULL DEFAULT false,
    length_label smallint,
    padding_box smallint,
    other text,
    hint text,
    formula text,
    inter_name text,
    tabpage text,
    lp_selekcja smallint,
    refresh_receive text,
    firma text,
    not_firma text,
    bloka boolean NOT NULL DEFAULT false
);

CREATE TABLE iksys.a7 (
    id bigserial PRIMARY KEY,
    object_name text NOT NULL UNIQUE,
    class_name text NOT NULL,
    opis text,
    tekst text,
    click text,
    click_par text,
    var_ctrl smallint NOT NULL DEFAULT 0,
    var_view smallint NOT NULL DEFAULT 0,
    image_hkey text,
    cb_select text,
    splitter_distance smallint,
    dock text,
    x smallint,
    y smallint,
    width smallint,
    height smallint,
    hint text,
    bloka boolean NOT NULL DEFAULT false
);

CREATE TABLE iksys.a6 (
    id bigserial PRIMARY KEY,
    dalvofen text NOT NULL,
    parent text,
    object_name text,
    child_dalvofen text,
    panel integer,
    lpfor integer NOT NULL DEFAULT 0,
    firma text,
    bloka boolean NOT NULL DEFAULT false
);

CREATE TABLE iksys.grid_color (
    nr_koloru integer PRIMARY KEY,
    kolor text NOT NULL,
    kolor2 text NOT NULL,
    kolor3 text NOT NULL
);

-- Reports that MyPrinter offers; short_name is the report script's class name.
CREATE TABLE iksys.raporty (
    id bigserial PRIMARY KEY,
    short_name text NOT NULL,
    nazwa text,
    object_name text,
    identyfikator text,
    rtf text,
    selekcja text
);

CREATE TABLE iksys.raporty_param (
    id bigserial PRIMARY KEY,
    id_users bigint,
    id_raport bigint,
    param_sel_nazwa text,
    param_name text,
    param_operator text,
    param_value text
);

-- What the start needs to reach the modules form: the administrator's login (postgres, the
-- local cluster's own superuser, its person 'Administrator' as the scripts find a user by; its password counts as changed at load), the firm's password
-- policy and name (no workstation count), and the menus: the modules form MMMODULY with one entry
-- per module, each opening that module's form (dalvofen MM<module>).
INSERT INTO iksys.users (user_name, real_name, osoba, is_service, haslo_data_zmiany) VALUES ('postgres', 'Administrator', 'Administrator', true, now());
INSERT INTO firma (haslo_il_dni_wazne, nrkontr_rodz, nrpridep_dl, nrpridez_dl) VALUES (30, 'SKROT', 4, 4);
INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm) VALUES ('Firma demonstracyjna', 'DEM');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMMODA1', 'MenuItem', 'A1 Administracja', 'OpenForm', 'A1 Administracja i sekretariat|:nazFormatki;Sekretariat;:nrFormatki;12|1|MMA1', ''),
    ('MMMODB1', 'MenuItem', 'B1 Budżet', 'OpenForm', 'B1 Budżet||1|MMB1', ''),
    ('MMMODBANK', 'MenuItem', 'Bank', 'OpenForm', 'Pliki bankowe|:nrFormatki;3|1|MMBANK', ''),
    ('MMMODF1', 'MenuItem', 'F1 Finanse', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('MMMODKOSZTY', 'MenuItem', 'Koszty', 'OpenForm', 'Koszty||1|MMKOSZTY', ''),
    ('MMMODM1', 'MenuItem', 'M1 Magazyn', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', ''),
    ('MMMODN1', 'MenuItem', 'N1 Narzędziownia', 'OpenForm', 'N1 Narzędziownia||1|MMN1', ''),
    ('MMMODP1', 'MenuItem', 'P1 Kadry i płace', 'OpenForm', 'P1 Kadry i płace|:nrFormatki;8|1|MMP1', ''),
    ('MMMODS1', 'MenuItem', 'S1 Środki trwałe', 'OpenForm', 'S1 Środki trwałe||1|MMS1', ''),
    ('MMMODW1', 'MenuItem', 'W1 Sprzęt', 'OpenForm', 'W1 Sprzęt||1|MMW1', ''),
    ('MMWYLOGUJ', 'MenuItem', 'Wyloguj', 'Wyloguj', '', '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMMODULY', NULL, 'MMMODA1', 1),
    ('MMMODULY', NULL, 'MMMODB1', 2),
    ('MMMODULY', NULL, 'MMMODBANK', 3),
    ('MMMODULY', NULL, 'MMMODF1', 4),
    ('MMMODULY', NULL, 'MMMODKOSZTY', 5),
    ('MMMODULY', NULL, 'MMMODM1', 6),
    ('MMMODULY', NULL, 'MMMODN1', 7),
    ('MMMODULY', NULL, 'MMMODP1', 8),
    ('MMMODULY', NULL, 'MMMODS1', 9),
    ('MMMODULY', NULL, 'MMMODW1', 10),
    ('MMMODULY', NULL, 'MMWYLOGUJ', 11),
    ('MMA1', NULL, 'MMWYLOGUJ', 1),
    ('MMB1', NULL, 'MMWYLOGUJ', 1),
    ('MMBANK', NULL, 'MMWYLOGUJ', 1),
    ('MMF1', NULL, 'MMWYLOGUJ', 1),
    ('MMKOSZTY', NULL, 'MMWYLOGUJ', 1),
    ('MMM1', NULL, 'MMWYLOGUJ', 1),
    ('MMN1', NULL, 'MMWYLOGUJ', 1),
    ('MMP1', NULL, 'MMWYLOGUJ', 1),
    ('MMS1', NULL, 'MMWYLOGUJ', 1),
    ('MMW1', NULL, 'MMWYLOGUJ', 1);

-- The panels' standard commands (the panel's "ToolStrips" names TBSTD where a job edits records):
-- add, save, cancel, delete, refresh and copy a record, each the host's own handler.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBSTDADD', 'ToolButton', 'Dodaj', 'AddNew', '', ''),
    ('TBSTDSAVE', 'ToolButton', 'Zapisz', 'Save', '', ''),
    ('TBSTDCANCEL', 'ToolButton', 'Anuluj', 'Cancel', '', ''),
    ('TBSTDDELETE', 'ToolButton', 'Usuń', 'Delete', '', ''),
    ('TBSTDREFRESH', 'ToolButton', 'Odśwież', 'GridRefresh', '', ''),
    ('TBSTDCOPY', 'ToolButton', 'Kopiuj rekord', 'CopyRecord', '', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSTD', NULL, 'TBSTDADD', 1), ('TBSTD', NULL, 'TBSTDSAVE', 2), ('TBSTD', NULL, 'TBSTDCANCEL', 3),
    ('TBSTD', NULL, 'TBSTDDELETE', 4), ('TBSTD', NULL, 'TBSTDREFRESH', 5), ('TBSTD', NULL, 'TBSTDCOPY', 6);

-- The report window's toolbar (RapGrid and ControlPanelHelper build TBRAPORT into it): pages,
-- zoom, print, print options, PDF, Excel, Word and text export (MyPrinter's commands through
-- FunPrinter), and the report mailed as a PDF (TBRAPMAIL, SendMailPdf).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBRAPFIRST', 'ToolButton', 'Pierwsza strona', 'FunPrinter', 'cmdFirstPage', ''),
    ('TBRAPPREV', 'ToolButton', 'Poprzednia strona', 'FunPrinter', 'cmdPrevPage', ''),
    ('TBRAPNEXT', 'ToolButton', 'Następna strona', 'FunPrinter', 'cmdNextPage', ''),
    ('TBRAPLAST', 'ToolButton', 'Ostatnia strona', 'FunPrinter', 'cmdLastPage', ''),
    ('TBRAPZOOMA', 'ToolButton', 'Powiększ', 'FunPrinter', 'cmdZoomA', ''),
    ('TBRAPZOOMB', 'ToolButton', 'Pomniejsz', 'FunPrinter', 'cmdZoomB', ''),
    ('TBRAPDRUKARKA', 'ToolButton', 'Drukuj', 'FunPrinter', 'cmdDrukarka', ''),
    ('TBRAPOPCJE', 'ToolButton', 'Parametry wydruku', 'FunPrinter', 'cmdOpcje', ''),
    ('TBRAPPDF', 'ToolButton', 'PDF', 'FunPrinter', 'cmdPdfWrite', ''),
    ('TBRAPEXCEL', 'ToolButton', 'Excel', 'FunPrinter', 'cmdExcelWrite', ''),
    ('TBRAPWORD', 'ToolButton', 'Word', 'FunPrinter', 'cmdWordSyncWrite', ''),
    ('TBRAPTXT', 'ToolButton', 'Tekst', 'FunPrinter', 'cmdTxtWrite', ''),
    ('TBRAPMAIL', 'ToolButton', 'Wyślij pocztą', 'SendMailPdf', '', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBRAPORT', NULL, 'TBRAPFIRST', 1), ('TBRAPORT', NULL, 'TBRAPPREV', 2), ('TBRAPORT', NULL, 'TBRAPNEXT', 3),
    ('TBRAPORT', NULL, 'TBRAPLAST', 4), ('TBRAPORT', NULL, 'TBRAPZOOMA', 5), ('TBRAPORT', NULL, 'TBRAPZOOMB', 6),
    ('TBRAPORT', NULL, 'TBRAPDRUKARKA', 7), ('TBRAPORT', NULL, 'TBRAPOPCJE', 8), ('TBRAPORT', NULL, 'TBRAPPDF', 9),
    ('TBRAPORT', NULL, 'TBRAPEXCEL', 10), ('TBRAPORT', NULL, 'TBRAPWORD', 11), ('TBRAPORT', NULL, 'TBRAPTXT', 12),
    ('TBRAPORT', NULL, 'TBRAPMAIL', 13);

-- The tray icon's menu (DalvofenBuilder.SetEdenContextMenuStrip) takes these items by name; each
-- opens the module form it belongs to.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('BMMODADM', 'MenuItem', 'Administracja', 'OpenForm', 'A1 Administracja i sekretariat||1|MMA1', ''),
    ('TBKADRY', 'MenuItem', 'Kadry', 'OpenForm', 'P1 Kadry i płace|:nrFormatki;8|1|MMP1', ''),
    ('TBPLACE', 'MenuItem', 'Płace', 'OpenForm', 'P1 Kadry i płace|:nrFormatki;8|1|MMP1', ''),
    ('TBKSIEGOWOSC', 'MenuItem', 'Księgowość', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('TBKASA', 'MenuItem', 'Kasa', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('TBBANK', 'MenuItem', 'Bank', 'OpenForm', 'Pliki bankowe|:nrFormatki;3|1|MMBANK', ''),
    ('TBFINANSE', 'MenuItem', 'Finanse', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('TBSRODKI', 'MenuItem', 'Środki trwałe', 'OpenForm', 'S1 Środki trwałe||1|MMS1', ''),
    ('TBMAGAZYN', 'MenuItem', 'Magazyn', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', ''),
    ('TBWYPOSAZENIE', 'MenuItem', 'Wyposażenie', 'OpenForm', 'W1 Sprzęt||1|MMW1', ''),
    ('TBZAKUP', 'MenuItem', 'Zakup', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', ''),
    ('TBSPRZEDAZ', 'MenuItem', 'Sprzedaż', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', ''),
    ('TBMODSIK', 'MenuItem', 'SIK', 'OpenForm', 'A1 Administracja i sekretariat||1|MMA1', ''),
    ('TBZAMOWIENIA', 'MenuItem', 'Zamówienia', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', ''),
    ('TBCRM', 'MenuItem', 'CRM', 'OpenForm', 'A1 Administracja i sekretariat||1|MMA1', ''),
    ('TBPRELIMINARZ', 'MenuItem', 'Preliminarz', 'OpenForm', 'B1 Budżet||1|MMB1', ''),
    ('TBMODSEKRETARIAT', 'MenuItem', 'Sekretariat', 'OpenForm', 'A1 Administracja i sekretariat||1|MMA1', ''),
    ('TBEFAK', 'MenuItem', 'e-Faktury', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('TBOPLATY', 'MenuItem', 'Opłaty', 'OpenForm', 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1', ''),
    ('TBOCYNK', 'MenuItem', 'Ocynkownia', 'OpenForm', 'M1 Magazyn, sprzedaż, produkcja||1|MMM1', '');

-- CsvToPg (MyExcel, XlsHelper) stages a file in a table: my_structure(table, type codes) makes it
-- anew (id, then a1..aN: D date, N number, I integer, else text); my_insert(table, '(###,v1,...)')
-- adds a line, ### standing for the next id, the rest read as a record (empty as NULL).
CREATE FUNCTION my_structure(tabela text, typy text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('DROP TABLE IF EXISTS %I', tabela);
    EXECUTE format('CREATE TABLE %I (id serial%s)', tabela, (SELECT string_agg(format(', a%s %s', i,
        CASE upper(substr(typy, i, 1)) WHEN 'N' THEN 'float8' WHEN 'D' THEN 'date' WHEN 'I' THEN 'integer' ELSE 'text' END), '' ORDER BY i)
        FROM generate_series(1, length(typy)) i));
END $$;
CREATE FUNCTION my_insert(tabela text, rek text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('INSERT INTO %I SELECT (%L::%I).*', tabela,
        regexp_replace(rek, '^\(###', '(' || nextval(pg_get_serial_sequence(tabela, 'id'))), tabela);
END $$;

-- rmkal_archiw_dop(module, calendar year, month, books, login): whether that calendar month of the
-- module is archived, as the host's period list marks it (before the module's open rok_kal/mc_kal).
CREATE FUNCTION public.rmkal_archiw_dop(text, smallint, smallint, smallint, character varying) RETURNS boolean
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN coalesce((SELECT $2 * 12 + $3 < m.rok_kal * 12 + m.mc_kal FROM iksys.moduly m WHERE m.modul = $1 ORDER BY m.id LIMIT 1), false);
END $$;

-- Day statuses of the calendar and the schedules (MyCalendarDayStatus, MyGraphHarm, PKPREJ3_data,
-- HR06PL4): day dzien of month mc, of year rok or of every year where rok is null, with its status
-- (1 working, 2 free as a Saturday, 3 holiday as a Sunday); the readers take smallints.
CREATE TABLE ka_statd (id bigserial PRIMARY KEY, rok smallint, mc smallint NOT NULL, dzien smallint NOT NULL, status smallint NOT NULL);

-- RodoHelper.MyExportRodo: the register of personal-data exports (Excel, PDF, CSV).
CREATE TABLE public.rodo_rejestr_eksportu_danych (id bigserial PRIMARY KEY, data timestamp, login text, typ_pliku text,
    tabela text, grid boolean, raport boolean, kopia boolean, nazwa_danych text, cel_eksportu text, path_eksportu text, my_select text);

-- The login's branch (oddzial(): iksys.users.oddzial, as UserDataProvider reads it) and the branch
-- filter where_oddzial(row's branch, user's branch): a user with no branch sees every branch.
CREATE FUNCTION oddzial() RETURNS text LANGUAGE sql STABLE AS
    $$ SELECT oddzial::text FROM iksys.users WHERE user_name = current_user $$;
CREATE FUNCTION where_oddzial(text, text) RETURNS boolean LANGUAGE sql STABLE AS $$ SELECT coalesce($2, '') = '' OR $1 = $2 $$;
