-- The local lookup cache (DtvCache, filled by FORMATKA's LoadDT as a module form opens) takes, after its
-- first load of a table, only the rows its change log <table>_arch names (id, operation I/U/D, when) since
-- then; each table FORMATKA loads keeps that log by its trigger zzzarch_<table>, as kontr does
-- (112_services.sql).
CREATE OR REPLACE FUNCTION arch_add() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('INSERT INTO %I (id, operation, startdate) VALUES ($1, $2, now())', TG_TABLE_NAME || '_arch')
        USING CASE WHEN TG_OP = 'DELETE' THEN OLD.id ELSE NEW.id END, left(TG_OP, 1);
    RETURN NULL;
END
$$;
DO $$
DECLARE t text;
BEGIN
    FOREACH t IN ARRAY ARRAY['ka_perso', 'kontr_perso', 'sl_vat', 'mg_rejestry', 'mg_magazyny', 'mg_slin'] LOOP
        EXECUTE format('CREATE TABLE IF NOT EXISTS %I (id bigint, operation char(1), startdate timestamp, enddate timestamp)', t || '_arch');
        EXECUTE format('CREATE TRIGGER %I AFTER INSERT OR UPDATE OR DELETE ON %I FOR EACH ROW EXECUTE PROCEDURE arch_add()', 'zzzarch_' || t, t);
    END LOOP;
END
$$;
