/*
 * A00 delegates to KadryPrzegl; A70 prompts for a calculation date, passes it to ka_przegladarka
 * and refreshes grid HS20A.
 */
using System;
using QualaTro.Algor;
using Npgsql;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry {
 /// <summary>BHS20F - Przegl±darka danych - wciśnięcie przycisku 'Regeneracja' do przepisania do raportu</summary>
 public class BHS20F: AlgorBase
  {
   public void A00 ()
   { KadryPrzegl();
   }
   
   public void A70()
    {
     // Default is the first ten characters of Data().
     a=ToString(Substring(ToString(Data()),0,10));
     x=a;
     
     x=MyInputBox("DateTimePicker","Podaj datę wyliczenia danych",x,"");
     // Cancelling stops before any SQL runs.
     if (x=="Cancel")
      {
       return;
      }
     // An empty answer falls back to the default.
     if (!IsEmpty(x))
      {
       _data=x;
      }
     else
      {
       _data=a;
      }
    
     SqlSetCommand(" SELECT ka_przegladarka(:_data::date) ", 0);
     SqlAddParameterT<DateTime>("_data", _data);
     SqlOpenDml();
     GridRefresh("HS20A");
   }
  }
}
