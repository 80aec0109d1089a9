/*
 * Builds the P1 leave opening balance for year r+1: a database check blocks archived years, the
 * user must confirm, then a database function does the work.
 */
using System.Collections.Concurrent;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.HrBoUrlopow {
  public class BHF01 : AlgorBase {
    public void A00() {
      r = rokKal;
      SqlSetCommand(@" SELECT rok_kal <= :_rok_kal FROM iksys.moduly WHERE modul = 'P1' ");
      SqlAddParameterT<short>("_rok_kal", r+1);
      SqlOpenQuery();
      TN = ReadSelect();
      // False means the module's stored year is later than r+1, so nothing is run.
      if (!TN[0]) {
        ShowM("W archiwalnych latach nie można wykonywać Bilansu otwarcia urlopów", "Kadry", 0, 2);
        return;
      }
      y = ShowM("Czy wykonać Bilans otwarcia urlopów na rok "+ToString(r+1)+" ?", "Kadry", 4, 1);
      if (y==6) {
        ProgressStart();
        // The function gets r+1 as int2; only the first value "1" counts as success.
        SqlSetCommand(@" SELECT kadry.bourlopow((:r+1)::int2) ");
        SqlAddParameter("r",r);
        SqlOpenQuery();
        TMC = ReadSelect();
        if (TMC[0]=="1") {
          ShowM("Wykonano BO urlopów na rok "+ToString(r+1), "Kadry", 0, 0);
        } else {
          ShowM("Nie wykonano BO urlopów na rok "+ToString(r+1), "Kadry", 0, 3);
  		  }
  		  // The progress indicator stops after either message.
  		  ProgressStop();
  	  }
    }
  }
}
