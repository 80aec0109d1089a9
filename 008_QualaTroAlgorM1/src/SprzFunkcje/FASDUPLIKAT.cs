/*
 * Lets the user set or clear the duplicate date on the sales row referenced by SR01.id. It reads
 * the stored date and today's date, then shows a date prompt filled in with today. It changes the
 * row only when the answer differs from the stored value, then refreshes the SR01 grid and shows a
 * message.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Diagnostics.Contracts;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.SprzFunkcje
{
   public class FASDUPLIKAT : AlgorBase
   {
      public void A00()
      {
         il =RecCount();
         if (il > 0)
         {
            // A missing date reads as 2099-01-01, so the later comparison never sees a database
            // null.
            SqlSetCommand(@" SELECT id, coalesce(d_duplikatu,'2099-01-01'::date) FROM mg_sprzedaz WHERE id = :SR01.id ");
            SqlOpenQuery();
            TData = (Object[])ReadSelect();
            data_old = TData[1];
            SqlSetCommand(@" SELECT now()::date ");
            SqlOpenQuery();
            TNow = (Object[])ReadSelect();
            data = TNow[0]; 
            // The prompt starts from today's date, not from the stored one.
            data = MyInputBox("DateTimePicker","Wprowadź datę duplikatu",ToString(data),"");
            // Nothing is saved when the user cancels or keeps the stored date; an empty field
            // removes the date.
            if (data != "Cancel" && !Equals(data, data_old))
            {
               if (Length(data) == 0)
               {  
                  SqlSetCommand(@" UPDATE mg_sprzedaz SET d_duplikatu = null WHERE id = :SR01.id ");
                  SqlOpenDml();
                  GridRefresh("SR01");  
                  ShowM("Data duplikatu została usunięta","Sprzedaż",0); 
               }
               else
               {
                  // The answer is bound as a parameter and cast to a date by the query itself.
                  SqlSetCommand(@" UPDATE mg_sprzedaz SET d_duplikatu = :dat::date WHERE id = :SR01.id ");
                  SqlAddParameter("dat",data); 
                  SqlOpenDml();  
                  GridRefresh("SR01");
                  ShowM("Data została zapisana, można wydrukować duplikat.","Sprzedaż",0);
               }
            }
         }
      }
   }
}
