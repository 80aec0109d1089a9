/*
 * Keeps a payment grid and its parent OPL54 grid in step with the database through numbered
 * actions that pass results between calls in inherited fields. A01 stores the master row's user id
 * in a view variable and binds two combo columns to this form, and A33 repeats that setup. A10
 * reloads the OPL54 rows matching the user and toolbar filters, then drops from the grid rows the
 * archive logs as deleted in the last 120 seconds.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
  public class OPL54ZAP : AlgorBase
  {
    public void A01()
    {
      this.T = this.ReadFieldMaster("id_wpx_oplaty_uzytkownik");
      // Index 0 of the master read is the user id, saved under the :OPL54IDUZYT view key.
      this.SaveView(":OPL54IDUZYT", this.T[0]);
      this.GridSetComboSelectMyForm("OPL54ZAP", "id_wpx_oplaty_rejestr");
      this.GridSetComboSelectMyForm("OPL54ZAP", "id_wpx_oplaty_rejestr_zmienne");
    }

    public void A06()
    {
      this.T = this.ReadField("id", "typ_insert");
      if (this.IsEmpty(this.T[1]) && false)
      {
        this.k = this.ShowM("Czy uruchomić procedurę poprawy tej zapłaty ?", "Komunikat", 4, 1);
        if (this.k == 6)
        {
          this.SqlSetCommand("select public.wpx_oplaty_rejestr_bank_typ_insert( :_id_a::bigint, :_rok::smallint, :_mc::smallint )");
          this.SqlAddParameterT<long>("_id_a", this.T[0]);
          this.SqlAddParameterT<short>("_rok", this.rok);
          this.SqlAddParameterT<short>("_mc", this.mc);
          this.SqlOpenQuery();
          this.IDY = this.ReadSelect();
          if (this.IsSelect)
          {
            if (!this.IsEmpty(this.IDY[0]))
              this.GridRefresh("OPL54ZAP", this.ToString(this.IDY[0]));
          }
        }
      }
    }

    public void A10()
    {
      this.T = this.ReadField("id_wpx_oplaty_uzytkownik");
      this.z = this.GetToolStripValue("OPL54", "OPL54_zlew");
      this.typ = this.GetToolStripValue("OPL54", "OPL54_typ_oplaty");
      this.r = this.GetToolStripValue("OPL54", "OPL54_f_rok_info");

      // comma_concat folds every matching id into one comma-separated text row; rok_info is
      // compared with the regex operator ~, so the toolbar year works as a pattern rather than an
      // exact value.
      this.SqlSetCommand(" SELECT comma_concat(id::text) FROM public.wpx_oplaty_uzytkownik_rozlicz WHERE  typ_oplaty=:_typ::text and  zlew=:_z::text and id_wpx_oplaty_uzytkownik=:_id and rok_info ::text ~ :_r ");
      this.SqlAddParameterT<long>("_id", this.T[0]);
      this.SqlAddParameterT<string>("_z", this.z);
      this.SqlAddParameterT<string>("_typ", this.typ);
      this.SqlAddParameterT<string>("_r", this.r);
      this.SqlOpenQuery();
      this.IDY = this.ReadSelect();
      // Refresh only when a row came back and its id list is non-empty, e.g. "5,9" refreshes those
      // two OPL54 rows.
      if (this.IsSelect)
      {
        if (!this.IsEmpty(this.IDY[0]))
          this.GridRefresh("OPL54", this.ToString(this.IDY[0]));
      }

      // Same filters against the archive, restricted to operation 'D' entries whose startdate is
      // within 120 seconds of now.
      this.SqlSetCommand(" SELECT comma_concat(id::text) FROM	public.wpx_oplaty_uzytkownik_rozlicz_arch where typ_oplaty=:_typ::text and zlew=:_z::text and rok_info ::text ~ :_r and operation='D' AND id_wpx_oplaty_uzytkownik=:_id AND startdate>now()-120*interval'1 second' ");

      this.SqlAddParameterT<long>("_id", this.T[0]);
      this.SqlAddParameterT<string>("_z", this.z);
      this.SqlAddParameterT<string>("_typ", this.typ);
      this.SqlAddParameterT<string>("_r", this.r);
      this.SqlOpenQuery();
      this.IDY = this.ReadSelect();

      // A result such as "12,15" splits into two ids to delete; with no ids, nameT comes from
      // Tabl() instead.
      if (!this.IsEmpty(this.IDY[0]))
        this.nameT = this.SplitToTabl(this.IDY[0], ",");
      else
        this.nameT = this.Tabl();

      this.GridDeleteRek("OPL54", this.nameT);
    }

    public void A33()
    {
      this.A01();
    }

    public OPL54ZAP()
    {
    }
  }
}
