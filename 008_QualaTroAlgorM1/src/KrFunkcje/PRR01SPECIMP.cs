/*
 * Reloads two spreadsheets into PostgreSQL tables in the kraty schema and then imports the
 * production elements against the current master record. For each table the user confirms a
 * reload. The sheet's columns become text columns, with comments taken from row 1, and every row
 * is inserted through a parameterized statement. After the optional reloads,
 * kraty.import_selbeno_valid() always runs. The import runs only if that check returns an empty
 * first value; otherwise an error message and the SELBENOBLEDY report are shown.
 */
#pragma warning disable CS0168 // Zmienna jest zadeklarowana, ale nie jest nigdzie używana
#pragma warning disable CS0219 // Zmienna jest przypisana, ale nie jej wartość nie jest nigdy używana
#pragma warning disable CS8632 // Opcja adnotacji dla typów dopuszczających wartość null powinna być używana tylko w kodzie w kontekście uwzględniającym wartości null.

using System;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public partial class PRR01SPECIMP : AlgorBase
    {
        // Import kodow QR dla specjalnego Klienta
        public void A02()
        {
            object[] e;
            // Gr keeps the master record's id field; Gr[0] is bound at the end as the bigint order
            // id for import_selbeno.
            Gr = ReadFieldMaster("id");
            // Only a result of 6 from the prompt triggers the reload; any other answer leaves
            // prirevik as it is.
            y = ShowM("Czy chcesz ponownie wczytać tabelę z kodami QR ?", "Kraty", 4, 1);
            if (y == 6)
            { naztab = "prirevik"; 
                XlsOpen(0);
              kolumny = XlsColumnCount();
                rekordy = XlsRowCount();
                // drop and create table at sql for given columns
                tabela = "drop table if exists kraty." + naztab + "; create table kraty." + naztab + " (id bigserial,";
                for (int i = 1; i <= kolumny; i++)
                { tabela = tabela + "_b" + ToString(i,null) + " text,";  }
                tabela = tabela + " CONSTRAINT " + naztab + "_pkey PRIMARY KEY (id )) WITH ( OIDS=FALSE);";
                for (int i = 1; i <= kolumny; i++) 
                { b = XlsRead(1,i);  b = IsEmpty(b) ? "" : b;
                    // The cell is cut with Substring(b,0,20) and single quotes are doubled, so an
                    // apostrophe cannot end the SQL string literal early.
                    tabela = tabela + " COMMENT ON COLUMN kraty." + naztab + "._b" + ToString(i,null) + " IS " + "'" + Convert.ToString((object)Substring(b,0,20)).Replace("'", "''") + "'; "; } 

                SqlSetCommand(tabela);
                SqlOpenDml();
                // wczytanie tabeli do postgres na podstawie SQL console
                s0 = "INSERT INTO kraty." + naztab + " values (nextval('kraty." + naztab + "_id_seq')";
                for (int i = 1; i <= kolumny; i++)
                { s0 = s0 + ",:b" + i; }
                // For 3 columns s2 is INSERT INTO kraty.prirevik values
                // (nextval('kraty.prirevik_id_seq'),:b1,:b2,:b3).
                s2 = s0 + ")";
                r_s = 1;
                ToInt(r_s);
                // Rows 1 through rekordy are inserted, one statement per row.
                for (dynamic dr = r_s; dr<=rekordy;dr++)
                { SqlSetCommand(s2);
                    for (int i = 1; i <= kolumny; i++)
                    { b = XlsRead(dr,i);
                    // Parameter names b1..bN match the :b1..:bN placeholders built in s0.
                    x = "b" + i;
                        SqlAddParameterT<string>(x,b); }
                    SqlOpenDml(); 
                }

                XlsClose();
                // Runs only after the prirevik table has been reloaded; if the reload is declined,
                // this step is skipped as well.
                SqlSetCommand(" SELECT kraty.dopisz_qr_serial() ",0); SqlOpenDml();
            }

            y = ShowM("Czy chcesz ponownie wczytać tabelę z elementami do produkcji?", "Kraty", 4, 1);
            if (y == 6)
            {
                // Same drop, create, comment and insert sequence as above, with table selbeno and
                // column and parameter prefix a.
                naztab = "selbeno";   XlsOpen(0); kolumny = XlsColumnCount(); rekordy = XlsRowCount();
                // drop and create table at sql for given columns
                tabela = "drop table if exists kraty." + naztab + "; create table kraty." + naztab + " (id bigserial,";
                for (int i = 1; i <= kolumny; i++)
                { tabela = tabela + "_a" + ToString(i,null) + " text,"; }
                tabela = tabela + " CONSTRAINT " + naztab + "_pkey PRIMARY KEY (id )) WITH ( OIDS=FALSE);";
                for (int i = 1; i <= kolumny; i++) 
                { a = XlsRead(1,i); a = IsEmpty(a) ? "" : a;
                    tabela = tabela + " COMMENT ON COLUMN kraty." + naztab + "._a" + ToString(i,null) + " IS " + "'" + Convert.ToString((object)Substring(a,0,20)).Replace("'", "''") + "'; "; } 

                SqlSetCommand(tabela);
                SqlOpenDml();
                // wczytanie tabeli do postgres na podstawie SQL console
                s0 = "INSERT INTO kraty." + naztab + " values (nextval('kraty." + naztab + "_id_seq')";
                for (int i = 1; i <= kolumny; i++)
                { s0 = s0 + ",:a" + i; }
                s2 = s0 + ")";
                r_s = 1;
                ToInt(r_s);
                for (dynamic dr = r_s; dr<=rekordy;dr++)
                { SqlSetCommand(s2);
                    for (int i = 1; i <= kolumny; i++)
                    { a = XlsRead(dr,i);
                    x = "a" + i;
                        SqlAddParameterT<string>(x,a); }
                    SqlOpenDml(); 
                }

                XlsClose();
            }

            // tu import ze zbudowanych danych w naztab - selbeno
            SqlSetCommand(" SELECT kraty.import_selbeno_valid() ",0); SqlOpenQuery(0, null); 
            e = ReadSelect(0);
            // A non-empty first value from the check stops the method before any import takes
            // place.
            if (!IsEmpty(e[0])) { ShowM("Wczytanie nie nastąpi - wystąpiły błędy krytyczne", "Kraty", 0, 2); RapOwner("SELBENOBLEDY");  return;}
            else
            { SqlSetCommand(" SELECT kraty.import_selbeno(:_id_kro_zlec::bigint) ", 0); SqlAddParameterT<long>("_id_kro_zlec", Gr[0]); SqlOpenDml();
                GridRefresh("PRR01SPEC"); ShowM("Import zakończony", "Kraty", 0, 0); }
        }
    }
}
