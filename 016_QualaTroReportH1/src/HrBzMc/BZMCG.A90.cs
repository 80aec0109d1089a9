///MCG v4.45.0
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrBzMc  {
  public partial class BZMCG: ReportBase {
    public void A90() {
      // Takes the ids from the selected grid row; if that is empty, falls back to the second
      // element of the okr_zatr field value.
      st = GridSelRow();
      T=ReadField("okr_zatr","id");
      if (IsEmpty(st)) st = ToString(T[1]);
      d = "-";
      // The first element of the field value holds the year before the dash and the month after
      // it, and both are trimmed before being passed as smallint parameters.
      rok_a=Trim(Split(T[0],d,0));
      mc_a=Trim(Split(T[0],d,1));
           // The column definition list after the kadry.bz_a2 call names and types every returned
           // column; the text arrays are then unpacked by position.
           s1 = @"
                   select * from (
                   SELECT p.nazwisko,x.*,
                          x.dane1[2] as imie,x.dane1[3] as kategoria,
                          x.dane1[4] as gr_stan,x.dane1[5] as dzial,x.dane1[7] as nazwa_stanowiska, x.dane1[9] as nr_prac
                    from  kadry.bz_a2(:_rok::smallint, :_mc::smallint,<<idy>>)
                          x( id_ka_umowy bigint,
                             Tcolor character varying[], dnimc int[], dz_tyg text[], kod int[], zmiana text[], godz_rozp text[], ilosc_godz text[],
                             dyzur character varying[], nadl_d character varying[], nadl_n character varying[],
                             kop1 text[], spoz_wypr text[], dane1 text[], dane2 text[], dane3 text[], dane4 text[],godz_zak text[] )
                    left join ka_harmbza y on y.id_ka_umowy=x.id_ka_umowy
                    left join ka_perso p on p.id=y.id_ka_perso
                    where rok=:_rok::smallint and mc=:_mc::smallint and y.is_update
                    ) x
                    WHERE x.id_ka_umowy=:HR05V2.id_ka_umowy
                    order by nazwisko
                ";
      // With ids present, the placeholder becomes a text parameter and the filter matches any id
      // in the comma-separated list; otherwise null is passed and the HR05V2 filter stays.
      if (!IsEmpty(st)) {
        s1=Replace(s1,"<<idy>>",":_idy::text");
        s1=Replace(s1,"x.id_ka_umowy=:HR05V2.id_ka_umowy",
          "x.id_ka_umowy = any(string_to_array(:_idy::text,',')::bigint[])");
      }
      else s1=Replace(s1,"<<idy>>","null::text");
      SqlSetCommand(s1);
      SqlAddParameter("_rok",rok_a);
      SqlAddParameter("_mc",mc_a);
      // _idy is bound only in the branch whose query text references it.
      if (!IsEmpty(st)) SqlAddParameter("_idy",ToString(st));
      SqlOpenQuery(0, null); 
    }
  }
}
