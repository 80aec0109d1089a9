/*
 * Sets report option defaults and a one-month or month-range title, then runs algorithm step 90,
 * header 91 and footer 92 before sorting t1. PostgreSQL nested-loop joins are switched off before
 * the algorithm step and back on only after the sort, so all three steps and the sort run with
 * them disabled.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
  public partial class ANALKONTZL : ReportBase
  {
    public void A00()
    {
      // Pozabil - Pozycje
      if (this.IsEmpty(this.pozabil)) { this.pozabil = false; }

      // Druk - Pe³en raport
      if (this.IsEmpty(this.druk_full)) { this.druk_full = false; }
      // Inverting after the default means an empty value ends up true, while a stored true becomes
      // false.
      this.druk_full = !this.druk_full;

      // Druk - z kontami 490
      if (this.IsEmpty(this.druk_490)) { this.druk_490 = true; }

      // Title
      if (this.roka == this.rokb && this.mca == this.mcb) // Pojedyñczy miesi¹c
      { this.nazwa_rm1 = "m-c  " + this.MiesiacRok(this.mcKala, this.rokKala); this.nazwa_rm2 = ""; }
      else
      { this.nazwa_rm1 = ""; this.nazwa_rm2 = "Zakres od: " + this.MiesiacRok(this.mcKala, this.rokKala) + "    do: " + this.MiesiacRok(this.mcKalb, this.rokKalb); }

      this.ColumnLeft("e12", "p12");
      this.ColumnLeft("E12", "p12");
      this.kon_rap = "";
      // "set local" lasts only until the current transaction ends.
      this.SqlSetCommand(" set local enable_nestloop to false; ");
      this.SqlOpenDml();

      this.RunAlgor(this.raportShort, 90);

      // Zmienne w sekcji logicznej
      this.tsb = this.Tabl("", "", "", 0m, 0m);
      this.tsk = this.Tabl("", "", "", 0m, 0m);
      this.tp = this.Tabl("", "", "", 0m, 0m);
      this.tb = this.Tabl("", "", "", 0m, 0m);
      this.to = this.Tabl("", "", "", 0m, 0m);
      this.tn = this.Tabl("", "", "", 0m, 0m);

      this.kon_old = "><><";
      this.rmkal_old = "><><";

      this.lp_1 = this.lp_b = 0;

      // Naglowek
      this.selekcja = true; this.Header(this.raportShort, 91); this.selekcja = false;     // naglowek

      // Koniec
      this.Footer(this.raportShort, 92);
      this.tq = this.Tabl(0m, 0m);
      this.TOrder = this.Tabl(0);
      this.TKumul = this.Tabl(16, 3, 0);

      this.SqlSorti("t1", this.TOrder, this.TKumul);
      this.kon_rap = "Koniec raportu";
      // Comes after the sort so that the sort also runs without nested loops.
      this.SqlSetCommand(" set local enable_nestloop to true; ");
      this.SqlOpenDml();

    }
  }
}
