/*
 * Loads the positions of one ks_wezwanie record, picked by the id in t[8], into t1, then prints a
 * row from t1 and adds its amount to a total labelled Razem:.
 */
namespace QualaTro.Report.F1.LorneTo
{
  using QualaTro.Algor;

  public partial class BFR05DRU : ReportBase
  {
    public void A01()
    {
      // The left join still returns the header when it has no positions; coalesce then gives 0 for
      // the amount and a blank for osoba.
      s2 = @"
      	select
      		poz.nr_dowodu,
      		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
      		poz.opis,
      		coalesce(poz.kwota,0),
      	    	to_char(poz.term_p,'dd.mm.yyyy'::text),
      		' '::varchar,
      		to_char(poz.term_p,'dd.mm.yyyy'::text),
      		coalesce(s.osoba,' ')
      	from ks_wezwanie s
      	left join ks_wezwanie_poz poz on poz.id_ks_wezwanie=s.id
      	where s.id=:_id ;
      	";
      this.SqlSetCommand(s2);
      SqlAddParameter(@"_id", this.t[8]);
      SqlOpenQuery(1, null);
      t1 = ( object [] ) this.ReadSelect(1);
      TOrder = this.Tabl(new object [] { 0 });
      TKumul = this.Tabl(new object [] { 0 });
      this.SqlSorti(1, "t1", TOrder, TKumul, 20);
    }

    public void A02()
    {
      p2 = 0;
    }

    public void A20()
    {
      this.LineMin(1,"p04");
      this.LineMinAdd(1,"p03");
      // Select columns 0, 1, 4, 2, 3 are passed: number, date, due date, description, amount.
      this.DruP("p03", " ", t1[(int)(0d)], t1[(int)(1d)], t1[(int)(4d)], t1[(int)(2d)], t1[(int)(3d)]);
      this.DTVAdd("SUMA","Razem:",t1[(int)(3d)]);
    }

  }
}
