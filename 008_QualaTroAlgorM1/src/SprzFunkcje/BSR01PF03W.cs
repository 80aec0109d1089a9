/*
 * Imports invoices into sales register 5 for the current calendar month and year. After the user
 * confirms, it runs a database check, and only when that returns 0 does it run the append
 * function, refresh the SR01 grid and show the returned message or a stored notice. SQL slot 0 and
 * the message fields are shared base-class state.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
  public class BSR01PF03W : QualaTro.Algor.AlgorBase
  {
    public void A00()
    {
      this.rejestr = this.GetToolStripValue("SR01", "SR01_id_mg_rejestry");
      // Any other register stops here with a warning, before any database call.
      if (this.rejestr != 5)
      {
        this.ShowM("W tym rejestrze nie można wykonywac tej funkcji. Zmień rejestr.", "Sprzedaż", 0, 2);
      }
      else
      {
        this.r = this.rokKal;
        this.m = this.mcKal;
        this.opis = "Czy wykonać wczytanie faktur LABO na " + this.MiesiacRok(this.m, this.r) + " ?";
        this.k = this.ShowM(this.opis, "Sprzedaż", 4);
        // Only a dialog result of 6 continues; any other answer ends silently.
        if (this.k == 6)
        {
          base.SqlSetCommand(" SELECT mg.mg_fas_weryfikuj_labo_ws(:_id_mg_rejestry::bigint,:_r::smallint,:_m::smallint)", 0);
          this.SqlAddParameterT<long>("_id_mg_rejestry", this.rejestr);
          this.SqlAddParameter("_r", this.r);
          this.SqlAddParameter("_m", this.m);
          this.SqlOpenQuery(0, (string) null);
          dynamic[] objList = this.ReadSelect(0);
          // A nonzero check result skips the append step and tells the user to run verification
          // first.
          if (objList[0] == 0)
          {
            this.ProgressStart();
            this.TOpis = this.Tabl("");
            base.SqlSetCommand(" SELECT mg.mg_fas_dopisanie_labo(:_id_mg_rejestry::bigint,:_r::smallint,:_m::smallint)", 0);
            this.SqlAddParameterT<long>("_id_mg_rejestry", this.rejestr);
            this.SqlAddParameter("_r", this.r);
            this.SqlAddParameter("_m", this.m);
            this.SqlOpenQuery(0, (string) null);
            this.TOpis = this.ReadSelect(0);
            this.GridRefresh("SR01");
            // Empty text means no message came back, so the notice saved as NOTICE2 is read and
            // shown if non-empty.
            if (this.TOpis[0] != "")
            {
              this.ShowM(this.TOpis[0], "Sprzedaż", 0, 0);
            }
            else
            {
              this.SaveView(":NOTICE2", "");
              this.TNOTICE = this.ReadView("NOTICE2");
              if (this.TNOTICE[0] != "")
                this.ShowM(this.TNOTICE[0], "Sprzedaż", 0, 0);
            }
            // Reached after either message branch, but not if an earlier call throws.
            this.ProgressStop();
          }
          else
            this.ShowM("Wczytanie nie odbyło się. Najpierw wykonaj funkcje weryfikacji.", "Sprzedaż", 0, 2);
        }
      }
    }
  }
}
