/*
 * HR11P1 holds form event handlers that read fields of the current and master records, check them,
 * and either write derived values back or reject the action by setting result to false. A05 copies
 * the master's d_start into d_od when PosCP(0) returns 0. A09 checks that each additional relief
 * or cost flag comes with its basic one. When zus_podstawa is filled, A09 also asks the database
 * for a limit and lets the user pick a payroll list. A04 rejects adding records when the master
 * has d_end_umowy set.
 */
#pragma warning disable 109



using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace QualaTro.Algor.P1.AvKadry
{
  public class HR11P1 : AlgorBase
  {
    public void A05()
    {
      iRec = PosCP(0);
      if (iRec == 0)
      {
        D = ReadFieldMaster(new string[] { "d_start", });

        SaveField( "d_od", D[0]);

      }
    }

    public void A09()
    {
      komunikat = "";

      T = ReadField(new string[] { "pd_ulga1", "pd_ulga2", "pd_kuz1", "pd_kuz2", });

      // pd_ulga2 without pd_ulga1 fails. If the cost check below also fails, its message
      // overwrites this one, so only one message is shown.
      if ((T[1] && !T[0]))
      {
        komunikat = "Przy uldze dodatkowej wymagane jest zaznaczenie ulgi podstawowej";
      }

      ;
      if ((T[3] && !T[2]))
      {
        komunikat = "Przy kosztach dodatkowych wymagane jest zaznaczenie kosztów podstawowych";
      }

      ;
      if ((komunikat != ""))
      {
        ShowM( komunikat, "Płace", 0, 2);

        result = false;
      }

      T = ReadField(new string[] { "id_ka_umowy", "zus_podstawa", "d_od", });

      if (!IsEmpty( T[1]))
      {
        // This query only tests whether any pl_bparch row exists for the contract and date. The
        // user is offered a payroll list only when one does.
        SqlSetCommand( " SELECT id FROM pl_bparch WHERE id_ka_umowy=:_id AND d_wyplaty=:d::date limit 1",  0);
        SqlAddParameter( "_id", T[0]);
        SqlAddParameter( "d", T[2]);
        SqlOpenQuery( 0);
        ReadSelect( 0);
        idl = NULL;
        if (IsSelect)
        {
          listy = MyInputBox( "ComboBox", "Wybierz wypłatę na której \n ma być uwzgledniany limit lub naciśnij Anuluj \n jeśli tej wypłaty jeszcze nie ma przygotowanej", "", "select b.id_pl_listy as v,nr_listy||'  '||l.nazwa_listy as k from pl_bparch  b left join pl_listy l on l.id=b.id_pl_listy where b.id_ka_umowy="+SqlLiteral(ToString(T[0]))+"::bigint and b.d_wyplaty="+SqlLiteral(ToString(T[2]))+"::date  ");
          // If the user cancels or picks nothing, idl stays NULL and is passed to zus_limit as a
          // null bigint.
          if (((listy == "Cancel") || IsEmpty( listy)))
          {
            idl = NULL;
          }
          else
          {
            idl = listy;
          }

          ;
        }

        ;
        SqlSetCommand( " SELECT place.zus_limit(null::bigint,:d::date,:k::numeric,:_id::bigint,:idl::bigint) ",  0);
        SqlAddParameter( "_id", T[0]);
        SqlAddParameter( "d", T[2]);
        SqlAddParameter( "k", T[1]);
        SqlAddParameterT<long>( "idl", idl);
        SqlOpenQuery( 0);
        POD = ReadSelect( 0);
        // Only a positive limit is saved. A zero or negative result leaves zus_limit_pop
        // unchanged.
        if (POD[0] > 0)
        {
          SaveField( "zus_limit_pop", POD[0]);
        }
      }
    }

    private static string SqlLiteral(string value)
    {
      // Doubles backslashes and single quotes, then wraps the text in quotes, so O'Brien becomes
      // 'O''Brien'. Null becomes ''.
      return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
    }

    public void A04()
    {
      DEND = ReadFieldMaster(new string[] { "d_end_umowy", });

      if (!IsEmpty( DEND[0]))
      {
        ShowM( "Pracownik zwolniony - nie można dodawać rekordów (sprawdź datę zwolnienia) ", "Komunikat",  0,  2);

        result = false;
      }
    }
  } // end HR11P1: AlgorBase
}
