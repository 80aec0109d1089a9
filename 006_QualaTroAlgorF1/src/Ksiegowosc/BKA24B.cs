/*
 * Reads invoice filters from the form, turns empty ones into this.NULL, asks the user to confirm,
 * then calls the database function modulf1.fas_blokada with those filters and the calendar year
 * and month. It stops early when Haslo2 returns false.
 */
using System;
using System.Data;


namespace QualaTro.Algor.F1.Ksiegowosc
{
public class BKA24B : AlgorBase
{
  #region Methods
  public void A00()
  {
    this.b = this.Haslo2();
    if (!this.b)
      return;
    this.sd_o = this.GetValueC("sdo");
    this.d_w_od = this.GetValue("d_wyst_od");
    this.d_w_do = this.GetValue("d_wyst_do");
    this.n1 = this.GetValue("nfaktury1");
    this.n2 = this.GetValue("nfaktury2");
    if (IsEmpty(this.sd_o))
      this.sd_o = this.NULL;
    if (IsEmpty(this.n1))
      this.n1 = this.NULL;
    if (IsEmpty(this.n2))
      this.n2 = this.NULL;
    if (IsEmpty(this.d_w_od))
      this.d_w_od = this.NULL;
    if (IsEmpty(this.d_w_do))
      this.d_w_do = this.NULL;
    // rokKal and mcKal feed both the prompt text and the _r and _m parameters, so the confirmed
    // period is the one passed to the call.
    this.r = rokKal;
    this.m = mcKal;
    this.opis = "Czy zablokować wybrane faktury sprzedaży w " + this.MiesiacRok(this.m, this.r) + " ?";

    this.y = this.ShowM(this.opis, "Komunikat", 4, 1);
    // Any ShowM result other than 6 returns without calling the database.
    if (this.y == 6)
    {
      this.ProgressStart();
      // The casts in the SQL text set each parameter's type on the database side, and the last
      // argument is always 1.
      this.SqlSetCommand("Select modulf1.fas_blokada(:_sd_o::text,:_d_w_od::date,:_d_w_do::date,:_n1::integer,:_n2::integer,:_r::integer,:_m::integer,1::integer)", 0);
      this.SqlAddParameterT<string>("_sd_o", this.sd_o);
      this.SqlAddParameterT<DateTime>("_d_w_od", this.d_w_od);
      this.SqlAddParameterT<DateTime>("_d_w_do", this.d_w_do);
      this.SqlAddParameterT<int>("_n1", this.n1);
      this.SqlAddParameterT<int>("_n2", this.n2);
      this.SqlAddParameterT<short>("_r", this.r);
      this.SqlAddParameterT<short>("_m", this.m);
      this.SqlOpenDml();
      this.ProgressStop();
      this.ShowM("Blokowanie zakończone.", "Komunikat", 0, 0);
    }
  }
  #endregion
}
}
