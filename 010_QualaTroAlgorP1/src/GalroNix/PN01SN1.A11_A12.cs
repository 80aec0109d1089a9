/*
 * Checks whether the payroll list in the current record is locked, as a whole or for its contract,
 * and clears result if so. It also stores the contract id and start date in TKAS, so A11 must run
 * before A12.
 */
using QualaTro.Algor.P1.GalroNix;

namespace QualaTro.Algor.P1.GalroNix
{
public partial class PN01SN1 : AlgorBase
{
    public void A11()
    {
        if (idfirm!="ODG" && idfirm!="WPK") {
            result = false;
        };
        TD = ReadField("id_pl_listy", "id_ka_umowy");
        // The list's own status decides when it is true. Otherwise the contract's pl_listy_spec
        // row decides, and a missing row counts as false.
        SqlSetCommand(

    " SELECT" + 
    " case when l.status then l.status else coalesce(s.status_spec,false) end" +
    " FROM pl_listy l"+
    " left join pl_listy_spec s on s.id_pl_listy=l.id and s.id_ka_umowy=:_idu"+

    " WHERE l.id=:_id");
        SqlAddParameterT<long>("_id", TD[0]);
        SqlAddParameterT<long>("_idu", TD[1]);
        SqlOpenQuery();
        TWynik = ReadSelect(0);
        // With no row, such as an unknown list id, nothing is blocked.
        if (IsSelect) {
            if (TWynik[0]) {
                ShowM("Odblokuj najpierw listę płac", "Komunikat", 0, 2);
                result = false;
            }
        };
        TKAS = ReadField2("id_ka_umowy", "d_od");
    }

    public void A12()
    {
        A03();
        // Only the year and month of d_od are passed, so 1 and 15 March give the same call.
        SqlSetCommand(

    " SELECT place.harmbza_update2("+
    "extract(year from :d_od::date)::smallint,"+
    "extract(month from :d_od::date)::smallint,"+
    ":id_ka_umowy::bigint)");
        SqlAddParameter("id_ka_umowy", TKAS[0]);
        SqlAddParameter("d_od", TKAS[1]);
        SqlOpenDml();
    }
}
}
