/*
 * Loads the company header row into TFirma, then runs the kadry.plan_harm_a8 query for the
 * report's date, group and position. The second query is left open, so the caller reads its rows
 * afterwards.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT2 : ReportBase
    {
        public void A90()
        {
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            // The company row must be read here, before the next SqlSetCommand replaces the
            // command.
            TFirma = ReadSelect();
            // The x(...) list defines the columns and types of the rows the function returns, so
            // the casts and types must match it.
            s1 = @"
                    select *
                    from kadry.plan_harm_a8( :data::date, :grupa_st::character varying, :id_ka_stanowiska::bigint )
                               x(kod character varying, nazwa character varying, nazwisko character varying, kody character varying[], id_ka_stanowiska bigint, id_ka_umowy bigint,
                                 dni_rob integer, dni_praca integer, dni_p3 integer, dni_p2 integer, a_zm integer[], a_prz integer[], blad integer, d_kal integer[], d_tyg integer[],
                                 mies1 character varying, mies2 character varying,
                                 kod_abcd character varying, zmA integer[], zmB integer[], zmC integer[], zmD integer[],
                                 il_min_stan integer, imie character varying, grupa_st character varying )
                  ";
            SqlSetCommand(s1);
            // Parameters are bound by name, so their order here need not follow the placeholders.
            SqlAddParameter("data", data);
            SqlAddParameter("id_ka_stanowiska", id_ka_stanowiska);
            SqlAddParameter("grupa_st", grupa_st);
            // The rows are not read in this method.
            SqlOpenQuery();
        }
    }
}
