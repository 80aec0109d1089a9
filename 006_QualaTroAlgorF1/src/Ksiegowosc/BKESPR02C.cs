/*
 * Copies a chosen e-report definition into the e-report tables once the user confirms. A00 takes
 * the definition id from the current record and calls espr.dekl_conf_def_zapisz. If that call
 * returns any text, the text is shown and nothing more is copied. Otherwise A00 loads the grouped
 * positions and their file names into the "ED" table. It base64-encodes each file found on disk,
 * inserts it into e_deklaracje_spec, and then refreshes the EDEKLARACJE grid.
 */
using System;
using System.IO;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKESPR02C : AlgorBase
    {

        public void A00()
        {
            // With no definition id on the record nothing happens; the same id feeds both the save
            // function and the position query.
            this.TRej = (object[])ReadField(new string[] { "id_dekl_conf_def" });
            if (!IsEmpty(this.TRej[0]))
            {
                this.k = ShowM("Czy przepisać dane sprawozdania do E-SPRAWOZDAŃ  ?", "Komunikat", 4, 1);
                // The copy goes ahead only when the reply code is 6.
                if (this.k == 6)
                {
                    SqlSetCommand("select  espr.dekl_conf_def_zapisz(:_id::bigint )", 0);
                    SqlAddParameterT<long>("_id", this.TRej[0]);
                    SqlOpenQuery(0);
                    // The function's first returned column holds its result text; the file copy
                    // runs only when that text compares equal to an empty string.
                    this.KOM = (object[])ReadSelect(0);
                    if (this.KOM[0] != "")
                    {
                        ShowM(this.KOM[0], "Komunikat", 0, 2);
                    }
                    else
                    {
                        this.keyT = "ED";
                        // Clearing "ED" first keeps rows from an earlier run out of the loop
                        // below.
                        DTVRemove(this.keyT);
                        // The spec id is the third comma-separated element of a_id, cast to
                        // bigint. Only groups that have a grouping and whose a_oper is exactly
                        // '71,72,73' are taken, ordered by position and lporz.
                        this.s2 = @" select id_e_deklaracje, id_e_deklaracje_conf_spec, lporz, cs.lp, cs.sort, fileName
                              from (
                                     select d.id_e_deklaracje, ((string_to_array(p.a_id, ','))[3])::bigint as id_e_deklaracje_conf_spec,
                                            g.lporz, d.id_e_deklaracje_conf, g.pwar_char as fileName
                                     from espr.dekl_conf_group g
                                     join espr.dekl_conf_poz p on p.id = g.id_dekl_conf_poz
                                     join espr.dekl_conf_def d on d.id = p.id_dekl_conf_def
                                     where id_dekl_conf_def = :_id_dekl_conf_def  and grouping is not null and a_oper = '71,72,73'      
                                     order by p.id, g.lporz
                                   ) as x
                              join e_deklaracje_conf_spec cs on cs.id_e_deklaracje_conf = x.id_e_deklaracje_conf and cs.id = x.id_e_deklaracje_conf_spec::bigint
                            ";
                        SqlSetCommand(this.s2);
                        SqlAddParameterT<long>("_id_dekl_conf_def", this.TRej[0]);
                        SqlOpenQuery(0);
                        DTVSqlLoad(this.keyT, 2);
                        this.il_rek = DTVCount(this.keyT);
                        if (this.il_rek > 0)
                        {
                            this.s1 = @" insert into public.e_deklaracje_spec(id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, nr, sort, lp )
                                   values(:_id_e_deklaracje::bigint, :_id_e_deklaracje_conf_spec::bigint, :_plik, :_lporz::integer, :_sort::smallint, :_lp::integer )
                                 ";
                            for (int @as = 0; @as < this.il_rek; @as++)
                            {
                                // Rows are addressed from one, hence @as + 1.
                                this.keyV = DTVReadKeyV(this.keyT, @as + 1);
                                this.T = DTVTabl(this.keyT, this.keyV);
                                // Indexes 2 to 7 of the row follow the select's column order, so
                                // T[7] is the file name; rows whose file does not exist are
                                // skipped silently.
                                if (File.Exists(this.T[7]))
                                {
                                    // The whole file is read into memory and stored as base64 text
                                    // in wartosc.
                                    this.plik = Convert.ToBase64String(File.ReadAllBytes(this.T[7]));
                                    SqlSetCommand(this.s1);
                                    SqlAddParameterT<long>("_id_e_deklaracje", this.T[2]);
                                    SqlAddParameterT<long>("_id_e_deklaracje_conf_spec", this.T[3]);
                                    SqlAddParameter("_plik", this.plik);
                                    SqlAddParameterT<int>("_lporz", this.T[4]);
                                    SqlAddParameterT<short>("_sort", this.T[6]);
                                    SqlAddParameterT<int>("_lp", this.T[5]);
                                    SqlOpenDml();
                                }
                            }
                        }
                    }
                    // Runs after every confirmed attempt, whether the save function returned a
                    // message or not.
                    GridRefresh("EDEKLARACJE");
                }
            }
        }
    }
}
