-- B1: the object list's columns; the branches' select of BUDZETWP2Z.

-- BUDZETOBIEKT1 ("Lista obiektów") and BUDZETOBIEKT7: an object's fixed asset, place, quarter, term and scope of works,
-- its number in the list (lporz) and whether it is cancelled (anul, read as a flag: false until set).
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS id_st_stewi bigint, ADD COLUMN IF NOT EXISTS lokalizacja text,
    ADD COLUMN IF NOT EXISTS kwartal smallint, ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS anul boolean DEFAULT false;

-- iksys.select_do_baz(query, branches): the query in the chosen branches' databases ('' all); the firm's one database is
-- this one (as the one-argument form of 181).
CREATE OR REPLACE FUNCTION iksys.select_do_baz(_sql text, _oddz text) RETURNS SETOF record LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY EXECUTE 'SELECT current_database()::text, q.* FROM (' || _sql || ') q';
END $$;

-- BUDZETOBIEKT7's execution by quarter (druk_wyk): an execution line's document (its symbol sd, else its kind, and number)
-- and contractor.
ALTER TABLE ks_plan_w ADD COLUMN IF NOT EXISTS sd text, ADD COLUMN IF NOT EXISTS numer integer, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
