-- The absences report Nieobecności (KURCH1) lists an employment's absences (ka_kurch) of the plain kind 'Z' (and 'S'; 'I'
-- informative ones on request) with their calendar days, days, hours and minutes edited by hand (dni_edit, godz_edit,
-- min_edit) or counted, paid by the employer (f) and by ZUS (z: dnir_, minr_, dnik_z calendar days), and the payroll list
-- that paid them (id_pl_listy): those columns, and the kind a new absence takes.
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS il_dni_kal integer;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS dni_edit numeric(5,2);
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS godz_edit smallint;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS min_edit smallint;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS dnir_f numeric(5,2);
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS dnir_z numeric(5,2);
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS minr_f integer;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS minr_z integer;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS dnik_z integer;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS id_pl_listy bigint;
ALTER TABLE ka_kurch ALTER COLUMN rodzaj_nieob SET DEFAULT 'Z';

-- An absence entered on Kadry > Nieobecności (PR14C, ka_kurchb) for an agreement of an employment (ka_umowa.id_ka_umowy,
-- entered under Zatrudnienie) is that employment's absence: kept in ka_kurch as the absence is entered, changed or deleted
-- (the employment's person, code and first day find it again).
CREATE OR REPLACE FUNCTION kadry.ka_kurchb_kurch() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP <> 'INSERT' THEN
        DELETE FROM ka_kurch k USING ka_umowa u
        WHERE u.id = OLD.id_ka_umowa AND k.id_ka_umowy = u.id_ka_umowy AND k.kuide IS NOT DISTINCT FROM OLD.kuide AND k.d_od = OLD.d_od;
    END IF;
    IF TG_OP <> 'DELETE' THEN
        INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, il_dni_kal, rok, mc)
        SELECT u.id_ka_umowy, u.id_ka_perso, NEW.kuide, NEW.d_od, NEW.d_do, NEW.il_dni_kal, NEW.rok, NEW.mc
        FROM ka_umowa u WHERE u.id = NEW.id_ka_umowa AND u.id_ka_umowy IS NOT NULL;
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER ka_kurchb_kurch AFTER INSERT OR UPDATE OR DELETE ON ka_kurchb FOR EACH ROW EXECUTE FUNCTION kadry.ka_kurchb_kurch();

-- An absence code's leave kind (ka_kcslow.limit_wspol: '1' basic leave, '2' free leave), by which "Urlop wykorzystany"
-- (WYKORZURL) and "Urlop do wykorzystania" (STANURLOP) count an employment's leave (ka_urlopy, entered on Urlopy under
-- Zatrudnienie): entered with the code on Kody nieobecności.
UPDATE iksys.a1 SET _select = _select || ', limit_wspol' WHERE object_name = 'KSKCSLOW';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 8, 'limit_wspol', 'Urlop (1 podstawowy, 2 wolny)', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KSKCSLOW';

-- The reports' period combos (host MyComboBoxMc, ComboRokMc2 of KURCH1's parameters) take the accounting year and month of a
-- calendar one with the books given: as without books (019_s1_reports.sql), the year starting in the module's mc_startowy, as
-- the inverse modulf1.rm_rmkal_r/_m (136) with books does.
CREATE OR REPLACE FUNCTION modulf1.rmkal_rm_r(rok smallint, mc smallint, modul varchar, ksiegi smallint) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT modulf1.rmkal_rm_r($1, $2, $3)
$$;
CREATE OR REPLACE FUNCTION modulf1.rmkal_rm_m(rok smallint, mc smallint, modul varchar, ksiegi smallint) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT modulf1.rmkal_rm_m($1, $2, $3)
$$;
