/*
 * Loads one month of schedule rows for one or more employment contracts from the kadry.bz_a4
 * set-returning function, after reading the company header into TFirma. The year and month come
 * from the period field, and the contract filter comes from the grid selection when one exists.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEWG : ReportBase
    {
        public void A90()
        {
            st = GridSelRow();
            T = (Object[])ReadField("okr_zatr");
            d = "-";
            // The period text is split on the dash: the part before it becomes the year and the
            // part after it becomes the month.
            rok_a = Trim(Split(T[0], d, 0));
            mc_a = Trim(Split(T[0], d, 1));


            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            // This read must happen before the schedule query is opened, because both queries use
            // slot 0.
            TFirma = (Object[])ReadSelect(0);

            // The sort key pads the surname to 50 characters and left-pads the contract id to 10.
            // This orders rows by name, then by id numerically, so id 9 precedes id 10.
            s1 = @"
                   select * from (
                    select  rpad(p.nazwisko,50,' ')||lpad(x.id_ka_umowy::text,10,' ') as sort, x.*,
                            x.dane1[1] as nazwisko,x.dane1[2] as imie,x.dane1[3] as kategoria,
                            x.dane1[4] as gr_stan,x.dane1[5] as dzial,x.dane1[7] as nazwa_stanowiska,x.dane1[9] as nr_prac
                    from  kadry.bz_a4(:_rok::smallint,:_mc::smallint)
                          x( id_ka_umowy bigint,rok smallint,mc smallint,
                              dane1 text[], dz_tyg text[], Tcolor character varying[], TsumGG character varying[], TsumDD numeric[],
                              ilosc_godz text[],
                              TpPOD character varying[], TpNAD character varying[], Tp050 character varying[], Tp100 character varying[], TpNSW character varying[], TpWOL character varying[], TpNOC character varying[], TpDYZ character varying[],
                              TnWYP character varying[], TnOKO character varying[], TnSZK character varying[], TnBEZ character varying[], TnMAC character varying[], TnWYC character varying[],
                              TnCHO character varying[], TnOZD character varying[], TnOCH character varying[], TnZWP character varying[], TnZWB character varying[], TnDEL character varying[]                )
                    left join ka_harmbza y on y.id_ka_umowy=x.id_ka_umowy and y.rok=x.rok and y.mc=x.mc
                    left join ka_perso p on p.id=y.id_ka_perso
                    where x.rok=:_rok::smallint and x.mc=:_mc
                    ) x
                    WHERE x.id_ka_umowy=:HR05V2.id_ka_umowy
                    order by sort,mc
                 ";

            // With selected rows, the single-contract condition becomes an IN list built from st.
            if (!IsEmpty(st)) s1 = Replace(s1, "x.id_ka_umowy=:HR05V2.id_ka_umowy", "x.id_ka_umowy in (" + st + ")");

            SqlSetCommand(s1);
            SqlAddParameter("_rok", rok_a);
            SqlAddParameter("_mc", mc_a);
            SqlOpenQuery(0);
        }
    }
}
