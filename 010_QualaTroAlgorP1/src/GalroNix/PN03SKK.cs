using System.Net.Sockets;
using System.Net.Mail;
using System.Security.Cryptography;

using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
   public class PN03SKK : AlgorBase
   {



      //  	nie mozna poprawiac jak lista zamknieta
      public void A06()
      {

          // Reads the status straight from the payroll list two levels up, so the check does not
          // depend on a value cached earlier.
          T = ((object[])(ReadFieldMasterMaster("status")));

          if (T[0])
                  {
             ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
             result = false;
          }

      }  /* end of method A06 */

      // 	aktualizuje unikatowosc bezosobowych
      public void A10()
      {

          TId = ((object[])(ReadFieldMaster("id")));
          T1 = ((object[])(ReadFieldMaster("id_pl_listy")));
          // Runs after the entry is saved, using its id, so the function sees the stored row.
          SqlSetCommand(" SELECT place.um_bezosob(:idd::bigint) ");
          SqlAddParameter("idd", TId[0]);
          SqlOpenDml();
          // Stamps the list's last calculation with the server's date, time to whole seconds, and
          // the user mapped from the database login.
          SqlSetCommand("update pl_listy set d_naliczenia=current_date,g_naliczenia=current_time(0),osoba=(select osoba from iksys.v_users where user_name = current_user) where id=:_id");
          SqlAddParameter("_id", T1[0]);
          SqlOpenDml();

      }  /* end of method A10 */


   } // end of class PN03SKK
} // end of namespace QualaTro.Algor.P1.GalroNix
