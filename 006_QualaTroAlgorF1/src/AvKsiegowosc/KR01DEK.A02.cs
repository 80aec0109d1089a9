/*
 * Runs one server-side function on the row selected in one of five panels, then refreshes that
 * panel's grid and shows any message the server left in NOTICE2. A02 reads the id and status of
 * KR01, KR02, KR03, KR04RAP and KR05RAP. Only the first non-empty id in the order KR01, KR04RAP,
 * KR05RAP, KR02, KR03 is used, so a selection in a later panel is ignored while an earlier one
 * holds an id. Each call passes that id as int8, the constant 1 as int2 and d_ksi as a date.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
 public partial class KR01DEK : AlgorBase
 {
  public void A02()
  {
   // All five panels are read first, and only index 0, the id, decides the branch below.
   R1=(object[])ReadFieldPanel(new string[]{"KR01","id","status"});
   R2=(object[])ReadFieldPanel(new string[]{"KR02","id","status"});
   R3=(object[])ReadFieldPanel(new string[]{"KR03","id","status"});
   R4=(object[])ReadFieldPanel(new string[]{"KR04RAP","id","status"});
   R5=(object[])ReadFieldPanel(new string[]{"KR05RAP","id","status"});
   if (!IsEmpty(R1[0])){
     SqlSetCommand(" SELECT modulf1.zsz_ks_velsavik(:_id::int8,1 ::int2,:_d ::date)");
     SqlAddParameter("_id",R1[0]);
     SqlAddParameterT<DateTime>("_d",d_ksi);
     SqlOpenDml();
       GridRefresh   ("KR01",R1[0]);
       // NOTICE2 is read only after the call has run, and non-empty text is shown once and then
       // cleared so the next run does not show it again.
       TNOTICE=(object[])ReadView("NOTICE2");
       if (!IsEmpty(TNOTICE[0])){ 
         ShowM(TNOTICE[0],"Komunikat",0,2);
         SaveView(":NOTICE2","");
       }
   }else{
     // This branch is reached only when KR01 has no id, and KR04RAP is checked before KR05RAP,
     // KR02 and KR03.
     if (!IsEmpty(R4[0])){
      // The server's message in NOTICE2 is shown and cleared here as in the other branches.
      SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8,1 ::int2,:_d ::date)");
      SqlAddParameter("_id",R4[0]);
      SqlAddParameterT<DateTime>("_d",d_ksi);
      SqlOpenDml();
        GridRefresh   ("KR04RAP",R4[0]);
        TNOTICE=(object[])ReadView("NOTICE2");
        if (!IsEmpty(TNOTICE[0])){ 
          ShowM(TNOTICE[0],"Komunikat",0,2);
          SaveView(":NOTICE2","");
        }
     }else{
      if (!IsEmpty(R5[0])){
       SqlSetCommand(" SELECT modulf1.zsz_ks_bank_poz(:_id::int8,1 ::int2,:_d ::date)");
       SqlAddParameter("_id",R5[0]);
       SqlAddParameterT<DateTime>("_d",d_ksi);
       SqlOpenDml();
         GridRefresh   ("KR05RAP",R5[0]);
         TNOTICE=(object[])ReadView("NOTICE2");
         if (!IsEmpty(TNOTICE[0])){ 
           ShowM(TNOTICE[0],"Komunikat",0,2);
           SaveView(":NOTICE2","");
         }
      }else{
       if (!IsEmpty(R2[0])){
        SqlSetCommand(" SELECT modulf1.zsz_ks_faz(:_id::int8,1 ::int2,:_d ::date)");
        SqlAddParameter("_id",R2[0]);
        SqlAddParameterT<DateTime>("_d",d_ksi);
        SqlOpenDml();
          GridRefresh   ("KR02",R2[0]);
          TNOTICE=(object[])ReadView("NOTICE2");
          if (!IsEmpty(TNOTICE[0])){ 
            ShowM(TNOTICE[0],"Komunikat",0,2);
            SaveView(":NOTICE2","");
          }
       }else{
        // This is the last fallback: if KR03 is also empty, the method ends without any call, grid
        // refresh or message.
        if (!IsEmpty(R3[0])){
         SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz(:_id::int8,1 ::int2,:_d ::date)");
         SqlAddParameter("_id",R3[0]);
         SqlAddParameterT<DateTime>("_d",d_ksi);
         SqlOpenDml();
           GridRefresh   ("KR03",R3[0]);
           TNOTICE=(object[])ReadView("NOTICE2");
           if (!IsEmpty(TNOTICE[0])){ 
             ShowM(TNOTICE[0],"Komunikat",0,2);
             SaveView(":NOTICE2","");
           }
        }
       }
      }
     }
    } 
  }
 }
}
