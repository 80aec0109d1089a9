using System.Net.Sockets;
using System.Net.Mail;
using System.Security.Cryptography;

using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
   public class PN03SK : AlgorBase
   {

      //  	dodawane nowe naliczenie liczymy od razu pozostale
      public void A01()
      {

          // Loads the lock flag once per new entry; A04, A06 and A11 read BLOK and assume this ran
          // first, since BLOK is only set here.
          TL = ((object[])(ReadFieldMaster("id_pl_listy", "id_pl_bpeditb")));
          // A null status counts as unlocked, so BLOK[0] is false for a list that has no status
          // yet.
          SqlSetCommand(" SELECT coalesce(status,false) FROM pl_listy WHERE id=:idd ");
          SqlAddParameterT<long>("idd", TL[0]);
          SqlOpenQuery();
          BLOK = ((object[])(ReadSelect()));
          RefreshCounters();
          GridRefresh("PN03SK");


      }  /* end of method A01 */

      //  	odswierzanie
      public void A02()
      {

          // Recounts only the panel that is master at the moment of refresh.
          P = MasterPanelName();
          RefreshCounters(P);


      }  /* end of method A02 */

      //  	nie mozna dodawac jak lista zamknieta
      public void A04()
      {


          // Setting result to false cancels the add; the message text is shown to the user.
          if (BLOK[0])
                  {
             ShowM("Lista zablokowana - nie można dodawać", "Płace", 0, 2);
             result = false;
          }

      }  /* end of method A04 */


      //  	nie mozna poprawiac jak lista zamknieta
      public void A06()
      {


          if (BLOK[0])
                  {
             ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
             result = false;
          }

      }  /* end of method A06 */


      //  	nie mozna kasować jak lista zamknieta
      public void A11()
      {


          if (BLOK[0])
                  {
             ShowM("Lista zablokowana - nie można kasować", "Płace", 0, 2);
             result = false;
          }

      }  /* end of method A11 */


   } // end of class PN03SK
} // end of namespace QualaTro.Algor.P1.GalroNix
