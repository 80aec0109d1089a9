/*
 * Reads each row of the opened spreadsheet into a 44-slot array. For each row whose second cell is
 * not the header text "Login", it finds the kontr record by the zero-padded number in that cell.
 * For a matched record it may change the record's nip or opis from the row's tax number, and it
 * rewrites the address when all three address cells are filled. It then updates the linked
 * kontr_inform row, or inserts one if none exists. Every statement reuses the shared command, so
 * SqlSetCommand must come before its parameters and the open call.
 */
using System;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    using Microsoft.CSharp.RuntimeBinder;
    ///<summary>
    /// KONTR    
    ///  KONTRPOPRAWA  wrzucanie danych do bazy z excela
    ///</summary>
    public class xXTBKONTRPOPRAWA : AlgorBase {

         public void A00 () 
         {
            // One row at a time: cell j lands in v[j-1], so v[1] is column 2 and v[15] is column
            // 16; values from the previous row stay in slots the current row does not overwrite.
            v = Tabl(new object[44]);
            XlsOpen(0);
            XlsSetDateColumns("4,5");
            XlsSetNumberColumns("33");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();
            // A count of -1 means the file did not open, so the import stops before any database
            // change.
            if (kolumny   ==   -1 || rekordy  ==  -1 ) {
                ShowM("Plik nie został otworzony, import został anulowany!","Import",0);
                return;
            }

            gl = 1; 
            lp = 1; 
            for ( int i = 1 ; i  <=  rekordy ; i += 1 ) {     
                for ( int j = 1 ; j  <=  kolumny ; j += 1 ) {   
                    dane = XlsRead(i,j);
                    v[j-1]=dane;  
                }


               // Rows with "Login" in column 2 are treated as headers, and rows with an empty
               // column 2 are skipped.
               if ( v[1 ] != "Login") {
                lk = Length(v[1 ]);
                if ( lk  !=  0 ) {
                    ch="0";
                    // Pads the number to six characters with zeros, e.g. "123" becomes "000123",
                    // before matching nr_kontr.
                    v[1 ]= PadLeft(v[1 ],6,ch);

                  s1 = @"
                     SELECT id, nip, kod
                     FROM kontr
                     WHERE nr_kontr = :nrk;
                  ";
                  SqlSetCommand(s1);
                  SqlAddParameter("nrk",v[1 ]);
                  SqlOpenQuery(0);
                  // TKontr follows the select order: [0] id, [1] nip, [2] kod.
                  TKontr = ReadSelect(0);
                  if ( IsSelect ) {
                    // Dashes are removed before comparing, e.g. "123-456-78-90" becomes
                    // "1234567890".
                    v[15] = Replace(v[15],"-","");
                    var lnip = Length(v[15]);
                    var lnipk = Length(TKontr[1]);

           // Changes happen only when the cleaned sheet value differs from the stored nip and is
           // longer than it, e.g. 10 characters against a stored 8; an empty or shorter value
           // leaves the record untouched.
           if ( TKontr[1] != v[15] && lnip != 0 && lnip > lnipk ) {
                    s11= @" SELECT nr_kontr   FROM kontr  WHERE nip = :nip  ";
                    SqlSetCommand(s11);
                    SqlAddParameter("nip",v[15]);
                    SqlOpenQuery(0);
                    ReadSelect(0);
                // A match here is a different kontr that already holds this nip, so the value goes
                // to opis instead, and at most one record gets each nip.
                if ( IsSelect ) {  
                           SqlSetCommand(" UPDATE kontr SET opis = substring(:ni,1,15) WHERE id=:idd ",0);
                           SqlAddParameter("ni",v[15]);
                           SqlAddParameter("idd",TKontr[0]);
                           SqlOpenDml();
                      }  else  {
                           SqlSetCommand(" UPDATE kontr SET nip = substring(:ni,1,15) WHERE id=:idd ",0);
                           SqlAddParameter("ni",v[15]);
                           SqlAddParameter("idd",TKontr[0]);
                           SqlOpenDml();
                      }


                 }
     
                 var lmie = Length(v[9]);
                 var lul = Length(v[7]);
                 var lko = Length(v[8]);

                // The address is written only when city, street and postcode (columns 10, 8 and 9)
                // are all non-empty; the city also fills poczta.
                if ( lmie != 0 && lul != 0 && lko != 0 ) {                       
                     string ins=@"
                           UPDATE kontr SET miejsce=substring(:mie,1,60), ulica=substring(:ul,1,60), kod=substring(:ko,1,10),poczta=substring(:mie,1,60), kat_priorytet='1'
                           WHERE id = :idd
                        ";
                     SqlSetCommand(ins,0);       
                     SqlAddParameter("idd",TKontr[0]);
                     SqlAddParameter("mie",v[9]);   
                     SqlAddParameter("ul",v[7]);
                     SqlAddParameter("ko",v[8]);   
                     SqlOpenDml();
                 }         
         
                 //kontakt i wstawianie
                 SqlSetCommand(@" SELECT id, coalesce(pesel,''), nr_tel, email, d_urodzenia, coalesce(us_skarb,'') FROM kontr_inform WHERE id_kontr = :idk ",0);
                 SqlAddParameter("idk",TKontr[0]);
                 SqlOpenQuery(0);
                 TInform = ReadSelect(0);
                 if ( IsSelect ) {
                  a=Length(TInform[1 ]); 
                  b=Length(TInform[5 ]); 

                  // Overwrites the existing contact row from columns 17, 21, 22, 23 and 18, with
                  // text cut to each column's width.
                  SqlSetCommand(@" UPDATE kontr_inform SET pesel = substring(:pes,1,11), nr_tel = substring(:nrt,1,30) , email = substring(:em,1,50), d_urodzenia = :dur, us_skarb =  substring(:us,1,100) WHERE id = :idd",0);
                  SqlAddParameter("idd",TInform[0]); 
                  SqlAddParameterT<string>("pes",v[16]);
                  SqlAddParameterT<string>("nrt",v[20]);
                  SqlAddParameterT<string>("em",v[21]);
                  SqlAddParameterT<DateTime>("dur",v[22]);
                  SqlAddParameterT<string>("us",v[17]);
                  SqlOpenDml();

                 } else  {
                  SqlSetCommand(@" INSERT INTO kontr_inform (id_kontr, pesel, nr_tel, email, d_urodzenia, us_skarb) VALUES( :idk, substring(:pes,1,11), substring(:nrt,1,30), substring(:em,1,50), :dur, substring(:us,1,100)) ",0);
                  SqlAddParameter("idk",TKontr[0]);
                  SqlAddParameterT<string>("pes",v[16]);
                  SqlAddParameterT<string>("nrt",v[20]);
                  SqlAddParameterT<string>("em",v[21]);
                  SqlAddParameterT<DateTime>("dur",v[22]);
                  SqlAddParameterT<string>("us",v[17]);
                  SqlOpenDml();
                 }  
              }
            }
          }
      }
      // Shown once after all rows, even when no record matched.
      ShowM("Poprawa zakończona","Księgowość",0);
  }
}                             
}
