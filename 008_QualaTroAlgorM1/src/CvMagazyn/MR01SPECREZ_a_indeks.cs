/*
 * Reads a tool-strip value and turns it into a WHERE clause matching mg_slin.indek, then selects
 * temp_rezerwacja rows through GridSelect with that clause.
 */
using System;

namespace QualaTro.Algor.M1.CvMagazyn
{
  public class MR01SPECREZ_a_indeks : AlgorBase
  {
    public void A05()
    {
      this.wh = "";
      this._indeks = true;
      this.indeks = this.GetToolStripValue("MR01SPECREZ", nameof (MR01SPECREZ_a_indeks));
      // A value starting with "+" becomes the default name, which the next check treats as no
      // filter.
      if (this.StartsWith(this.indeks, "+"))
        this.indeks = "MR01SPECREZ_a_indeks";
      this.indeks = this.ReplaceAsci(this.indeks, 92, 0);
      if (this.indeks == "MR01SPECREZ_a_indeks" || this.indeks == "")
        this._indeks = false;
      if (this._indeks)
        this.wh = " id_mg_slin in (select id from mg_slin where indek ~* '" + Convert.ToString((object) this.indeks).Replace("'", "''") + "') ";
      this.GridSelect("*", "temp_rezerwacja", this.wh, "", "", "", "");
    }
  }
}
