-- N1 and B1: a tool document's lines carry their stock, NR01 lists the documents of the kind picked on
-- its strip, a repair order takes the register picked on its strip; B1's plan amounts reach the state and its reports.

-- written from its readers: the lookups NKPRKROPKI (receipt lines with stan_d), NKPRKROPKIZ (lending lines with
-- stan_o), NR01SPEC_id_na_velsavik_pozycje, and the reports NASTAN (held stan_m = lent stan_o + available stan_d, per
-- index), NASTANUZ and NASTANMIE (what is lent, by the lending document's user and place). A receipt line (opera 1)
-- holds its quantity (stan_m) and what of it is available (stan_d); a lending line (2) what of it is still lent
-- (stan_o). A lending draws on the receipt line it names, a return (3) gives back to the lending line it names and
-- to that one's receipt, a write-off (4) takes from the receipt line it names. A line inserted with its stock keeps it.
CREATE OR REPLACE FUNCTION narz.na_stan_wlasny() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE d numeric := coalesce(NEW.ilosc, 0) - CASE WHEN TG_OP = 'UPDATE' THEN coalesce(OLD.ilosc, 0) ELSE 0 END;
BEGIN
    IF TG_OP = 'INSERT' THEN
        NEW.stan_m := coalesce(NEW.stan_m, CASE WHEN NEW.opera = '1' THEN NEW.ilosc END);
        NEW.stan_d := coalesce(NEW.stan_d, CASE WHEN NEW.opera = '1' THEN NEW.ilosc END);
        NEW.stan_o := coalesce(NEW.stan_o, CASE WHEN NEW.opera = '2' THEN NEW.ilosc END);
    ELSIF NEW.opera = '1' THEN
        NEW.stan_m := coalesce(NEW.stan_m, 0) + d;
        NEW.stan_d := coalesce(NEW.stan_d, 0) + d;
    ELSIF NEW.opera = '2' THEN
        NEW.stan_o := coalesce(NEW.stan_o, 0) + d;
    END IF;
    RETURN NEW;
END $$;
-- Quantity q of a line of operation _opera drawn (q < 0: given back) from the lines it names.
CREATE OR REPLACE FUNCTION narz.na_stan_pobranie(_opera text, _kpr bigint, _kpr_z bigint, q numeric) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF _opera = '2' THEN
        UPDATE na_velsavik_pozycje SET stan_d = coalesce(stan_d, 0) - q WHERE id = _kpr;
    ELSIF _opera = '3' THEN
        UPDATE na_velsavik_pozycje SET stan_o = coalesce(stan_o, 0) - q WHERE id = _kpr_z;
        UPDATE na_velsavik_pozycje SET stan_d = coalesce(stan_d, 0) + q WHERE id = (SELECT id_na_velsavik_pozycje FROM na_velsavik_pozycje WHERE id = _kpr_z);
    ELSIF _opera = '4' THEN
        UPDATE na_velsavik_pozycje SET stan_m = coalesce(stan_m, 0) - q, stan_d = coalesce(stan_d, 0) - q WHERE id = _kpr;
    END IF;
END $$;
CREATE OR REPLACE FUNCTION narz.na_stan_pobrane() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP <> 'INSERT' THEN
        PERFORM narz.na_stan_pobranie(OLD.opera, OLD.id_na_velsavik_pozycje, OLD.id_na_velsavik_pozycje_z, -coalesce(OLD.ilosc, 0));
    END IF;
    IF TG_OP <> 'DELETE' THEN
        PERFORM narz.na_stan_pobranie(NEW.opera, NEW.id_na_velsavik_pozycje, NEW.id_na_velsavik_pozycje_z, coalesce(NEW.ilosc, 0));
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER na_stan_wlasny BEFORE INSERT OR UPDATE OF ilosc ON na_velsavik_pozycje FOR EACH ROW EXECUTE FUNCTION narz.na_stan_wlasny();
CREATE TRIGGER na_stan_pobrane AFTER INSERT OR DELETE OR UPDATE OF ilosc, id_na_velsavik_pozycje, id_na_velsavik_pozycje_z ON na_velsavik_pozycje
    FOR EACH ROW EXECUTE FUNCTION narz.na_stan_pobrane();

-- NR01 lists the documents of the kind picked in its strip's Dokument combo (its change reloads the panel, var_ctrl 2).
UPDATE iksys.a1 SET _where = 'id_na_dowody = :NR01_id_na_dowody' WHERE object_name = 'NR01';
-- A repair order takes the register picked in NN01's strip combo (ComboVal, as NR01's documents take theirs): its
-- prints (NN01A, NN01CZESCI, ZLECWARSZTAT1) read the order's register and its warehouse register's numbering.
UPDATE iksys.a2 SET def_fun = 'ComboVal', def_fun_par = 'NN01_id_na_zlec_rejestry'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'NN01' AND a2.mapping_name = 'id_na_zlec_rejestry';
