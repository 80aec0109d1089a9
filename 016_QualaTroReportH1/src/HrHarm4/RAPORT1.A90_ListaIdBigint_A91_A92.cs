/*
 * Loads the company header row into TFirma, then opens a query on kadry.plan_harm_a9 for the given
 * date, group and position. When the grid HR06PL4 has selected contract ids, the query is narrowed
 * to them. A91 sets report flags and runs NAGLOWEK0, and A92 prints a signature block.
 */
namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT1 : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            // The company row is read here, before the command is replaced for the plan query.
            TFirma = ReadSelect();

            st = GridSelRowField("HR06PL4", "id_ka_umowy");
            s1 = @"
            select *
            from kadry.plan_harm_a9(:data::date, :grupa_st::character varying, :id_ka_stanowiska::bigint )
                                    x(kod character varying, nazwa character varying, id_ka_stanowiska bigint, grupa_st character varying,
                                      datap1 date,datap2 date, kod_abcd character varying,id_ka_umowy bigint,
                                      nazwisko character varying,  imie character varying, kody character varying[], dni_praca integer,
                                      d_kal integer[], d_tyg integer[], mies1 character varying, mies2 character varying )
            	WHERE true
                  ";
            // Replace turns "WHERE true" into "WHERE id_ka_umowy in (12,7) and  true". Without
            // selected ids, WHERE true keeps every row.
            if (!(IsEmpty(st))) s1 = Replace(s1, @"WHERE", " WHERE id_ka_umowy in (" + ListaIdBigint(st) + ") and "); 
            SqlSetCommand(s1);
            SqlAddParameter("data", data);
            SqlAddParameter("id_ka_stanowiska", id_ka_stanowiska);
            SqlAddParameter("grupa_st", grupa_st);
            SqlOpenQuery();
        }

        private static string ListaIdBigint(object lista)
        {
            // Entries are split on commas and empty ones are dropped. Each is then parsed as a
            // long, so " 12, 7" becomes "12,7", and a non-integer entry throws before it reaches
            // the SQL text.
            string[] czesci = System.Convert.ToString(lista).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < czesci.Length; i++)
                czesci[i] = long.Parse(czesci[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return string.Join(",", czesci);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0");
        }

        public void A92()
        {
            // The dotted row leaves room to sign above the three captions printed next.
            DruP("k02", "....................", ".......................", ".....................");
            DruP("k02", "Kadry", "Kierownik", "Zatwierdził");
        }
    }
}
