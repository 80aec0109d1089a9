-- Part 007 (Koszty): what the month-end cost settlement (ROZKOSZT*) writes through the engine's
-- ZS* calls (KosztHelper): the settlement's settings and its cost documents.

CREATE SCHEMA IF NOT EXISTS koszt;

-- The module's settings (MyForm.ReadModul reads every column), as 011_s1.sql makes them.
CREATE TABLE IF NOT EXISTS iksys.moduly (id bigserial PRIMARY KEY, modul text);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS mc integer;

-- The current settlement's settings: ZSINIT(id) names the user's period row (iksys.users_mc),
-- ZSINIT(field, value) sets a field of the documents to come (sdowo, d_dowodu, id_ks_oddzial, opis).
CREATE TABLE koszt.init (pole text PRIMARY KEY, wart text);

CREATE FUNCTION koszt.initwrite(id_user bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO koszt.init (pole, wart) VALUES ('id_users', id_user::text) ON CONFLICT (pole) DO UPDATE SET wart = excluded.wart;
$$;

CREATE FUNCTION koszt.initwrite(pole varchar, wart anyelement) RETURNS void LANGUAGE sql AS $$
    INSERT INTO koszt.init (pole, wart) VALUES ($1, $2::text) ON CONFLICT (pole) DO UPDATE SET wart = excluded.wart;
$$;

-- The cost documents of a settlement, by symbol (sdowo) and user period row.
CREATE TABLE koszt.dowody (id bigserial PRIMARY KEY, id_users bigint, sdowo text, d_dowodu date,
    id_ks_oddzial bigint, rok int2, ksiegi int2);

-- The month-end closing document of the year and books, with the settlement's settings.
CREATE FUNCTION koszt.zamkniecie(konto varchar, rok int2, ksiegi int2) RETURNS void LANGUAGE sql AS $$
    INSERT INTO koszt.dowody (id_users, sdowo, d_dowodu, id_ks_oddzial, rok, ksiegi)
    SELECT (SELECT wart FROM koszt.init WHERE pole = 'id_users')::bigint,
           (SELECT wart FROM koszt.init WHERE pole = 'sdowo'),
           (SELECT wart FROM koszt.init WHERE pole = 'd_dowodu')::date,
           (SELECT wart FROM koszt.init WHERE pole = 'id_ks_oddzial')::bigint, rok, ksiegi;
$$;

-- ZSDELSD: deletes a user period row's documents of a symbol.
CREATE FUNCTION koszt.delsd(_iduser bigint, _sd varchar) RETURNS void LANGUAGE sql AS $$
    DELETE FROM koszt.dowody WHERE id_users = _iduser AND sdowo = _sd;
$$;

-- Deviations of the registers by month (KEFSPRZEDAZ): register, description, receipts (PW),
-- issues (RW), balance.
CREATE SCHEMA IF NOT EXISTS dane;
CREATE TABLE dane.kefirek_odchylenia (rok int2, mc int2, rejestr text, opis text, pw numeric(14,2), rw numeric(14,2), saldo numeric(14,2));
