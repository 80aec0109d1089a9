/*
 * Blocks changes to rows tied to a locked ks_faz record, and draws a fixed header. A00 sets the
 * font, colours and number mask, then draws labels and a line. A01 and A03 only refresh counters.
 * A04, A06 and A11 each read the linked ks_faz row by id through query slot 0; when it is locked,
 * they show a message and set result to false. A row counts as locked when d_ksieg is set and
 * bloka_dekr is true, or, in A04 only, when anul is true.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Algor.A1;
namespace QualaTro.Algor.A1.TortaLix
{
public class SEZR01SPEC: AlgorBase
 {
   //===============================================================
   public void A00()
    {font = Tabl(new object[] {"Verdana",10,0});
color = (Object) "0;0;0";
colorR = (Object) "125;0;0";
maska = (Object) "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
DrawString("Netto: ","font",color,5,20);
 DrawString("Vat:   ","font",color,5,40);
 DrawString("Brutto:","font",color,5,60);
 DrawString("Pozycja:       ","font",color,80,5);
 DrawString("Suma pozycji:  ","font",color,190,5);
 DrawString("Faktura:       ","font",color,345,5);
 DrawLine(color,2,10,85,950,85);
    }
   //===============================================================
   public void A01()
    {RefreshCounters();
 }
  //--------------------------------------------------------------  
   //===============================================================
   public void A03()
    {RefreshCounters();
 }
  //--------------------------------------------------------------  
  //===============================================================
 public void A04()
  {DN2 = (Object) ReadFieldMaster(new string[] {"id"});
   SqlSetCommand(" SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id = :_id",0);
      SqlAddParameter("_id",DN2[0]);
      SqlOpenQuery(0, null);
      TBlok = (Object) ReadSelect(0);
      // a is 1 only when both conditions hold. A date without the flag, or the flag without a
      // date, lets the insert go on.
      a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
      // This check is separate from a, so a record that is both annulled and locked shows both
      // messages.
      if (TBlok[2] == true)
       {ShowM("Nie można dodawać pozycji do faktur anulowanych.","Zakup",0,2);
        result = false;}
      if (a == 1)
       {ShowM("Nie można dodawać pozycji do faktur zadekretowanych.","Zakup",0,2);
        result = false;}
   } // A04
  //===============================================================
 public void A06()
  {T = (Object) ReadField(new string[] {"id_ks_faz"});
    // coalesce turns a null bloka_dekr into false, so FAZ[0] always holds a boolean.
    SqlSetCommand(" SELECT coalesce(bloka_dekr,false), d_ksieg FROM ks_faz WHERE id = :_id::int8 ",0);
    SqlAddParameter("_id", T[0]);
    SqlOpenQuery(0, null);
    FAZ = (Object) ReadSelect(0);
    if ((!IsEmpty(FAZ[1]) && FAZ[0] == true))
    {
      ShowM("Dekretowanych faktur nie można poprawiać !","Zakup",0,2);
      result = false;
    }
  }
  //--------------------------------------------------------------  
  //===============================================================
   // A11 - walidacja podczas usuwania pozycji faktury
 public void A11()
  {DN3 = (Object) ReadFieldMaster(new string[] {"id"});
   // This is the same lock rule as in A04, without the anul check.
   SqlSetCommand(" SELECT coalesce(bloka_dekr,false), d_ksieg FROM ks_faz WHERE id = :_id_ks_faz",0);
   SqlAddParameter("_id_ks_faz",DN3[0]);
   SqlOpenQuery(0, null);
   TBlok = (Object) ReadSelect(0);
   a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
   if (a == 1)
    {ShowM("Nie można usuwać pozycji faktur zadekretowanych.","Rejestracja faktur",0,2);
     result = false;}
  } // A11
//==============================================================
   } // class
}
