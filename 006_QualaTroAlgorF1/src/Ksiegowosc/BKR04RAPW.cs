/*
 * When the grid has rows and the user confirms, runs the database function ks_kasa_fifo for the
 * current KR04RAP row and refreshes that grid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor.F1;
using System.Data.Common;
using System.Drawing.Printing;
using System.Net.Mail;

namespace QualaTro.Algor.F1.Ksiegowosc{
     /// <summary>
     ///     ALGOR
     /// </summary>
     public class BKR04RAPW:AlgorBase
     {



public void A00() {
il = RecCount();
if (il > 0)
  {
    k = ShowM("Czy uruchomić podział walutowy FIFO ?",
        "Komunikat",
        (int)MessageBoxButtons.YesNo, 1);	
  // 6 is the DialogResult.Yes value, so the function runs only on a Yes answer.
  if (k==6) 
      {
       T = ReadField("id");
       SqlSetCommand(" SELECT modulf1.ks_kasa_fifo(:KR04RAP.id) ");
       SqlOpenDml();
       GridRefresh("KR04RAP");
       }   
   }
}
    }
}
