-- Part 010 (P1) panels tested in P1PanelViewerListsTripsTests: only the columns the scripts read and write.
-- HS20/HS22 (Kadry): the data viewer's stored selections per view.
CREATE TABLE IF NOT EXISTS ka_przegladarka (id bigserial PRIMARY KEY, widok text, mapping_name text, rowne text, opera text, sort text, w_do text, warunek text, druk boolean);
-- PN01 (Place): payroll list specifications, locked by status_spec.
CREATE TABLE IF NOT EXISTS pl_listy_spec (id bigserial PRIMARY KEY, nazwa text, status_spec boolean);
-- HR20C (IxbeNia): business trips and their settlement lines.
CREATE TABLE IF NOT EXISTS delegacje (id bigserial PRIMARY KEY, kurs numeric(12,4), rozliczona boolean, kwota_pln numeric(14,2), data_rozliczenia date);
CREATE TABLE IF NOT EXISTS delegacje_roz (id bigserial PRIMARY KEY, id_delegacje bigint, kwota numeric(14,2));
