/*
 * Lays out the opening block of a fixed-asset inventory sheet report, top to bottom. After setting
 * the report flags and running the "NAGLOWEK0" algorithm, it draws the inventory-type and method
 * labels with their values from TGr, then prints the sheet number, date and optional descriptive
 * lines from Dane. It then prints the committee rows and start/end times from TGr, and closes with
 * the column-heading row. Two wordings and the final heading change when base.idfirm equals the
 * one firm code tested.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP2 : ReportBase
    {
        public void A91()
        {
            
            raport_strona = true; 
            raport_move = true; 
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = ""  ;
            raport_selekcja = true ;
            raport_data = false ;
            // The header algorithm runs only after all the raport_ flags above have been set.
            RunAlgor("NAGLOWEK0",0);

            Draw( new Object [] {"STR","Rodzaj inwentaryzacji:","Verdana",9,0,0,0,0,160,14,0,1});
            Draw( new Object [] {"STR","Sposób przeprowadzenia:","Verdana",9,0,0,0,0,160,19,0,1});
            // Each value is drawn at x 161, next to its label at 160 with the same 14 or 19
            // argument; an empty value prints a dotted line instead.
            if (Convert.ToBoolean(!IsEmpty(TGr[8])))
            {
                Draw("STR", TGr[8], "Verdana", 9, 0, 0, 0, 0, 161, 14, 0, 0);             
            }
            else
            {
                Draw( new Object[] {"STR","...............................","Verdana",9,0,0,0,0,161,14,0,0});
            }

            if (Convert.ToBoolean(!IsEmpty(TGr[9])))
            {
                Draw("STR", TGr[9], "Verdana", 9, 0, 0, 0, 0, 161, 19, 0, 0);
            }
            else
            {
                Draw( new Object [] {"STR","...............................","Verdana",9,0,0,0,0,161,19,0,0});
            }
            LineMove(-1, 3);
            opis = "ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR " + Dane[0];

            DruP("p05", "", "", "", opis, "", "", "", "", "");
            opis = "Data inwentaryzacji  " + Dane[1];
            DruP("p05", "", "", "", opis, "", "", "", "", "");
            if (Convert.ToBoolean(!IsEmpty(Dane[2])))
            {
                DruP("p05", "", "", "", Dane[2], "", "", "", "", "");
            }

            // Length picks the output call: a 40-character Dane[8] goes through DruP, while a
            // 120-character one goes to DruY with "m05".
            if (Convert.ToBoolean(!IsEmpty(Dane[8]) && Length(Dane[8]) < 90))
            {
                DruP("p05", "", "", "", "POLE SPISOWE: " + Dane[8], "", "", "", "", "");
            }
            else if (Convert.ToBoolean(!IsEmpty(Dane[8])))
            {
                DruY("m05", "", "POLE SPISOWE: " + Dane[8], "");
            }

            if (Convert.ToBoolean(!IsEmpty(Dane[3])))
            {
                DruP("p05", "", "", "", Dane[3], "", "", "", "", "");
            }
            if (base.idfirm != "PEC")
            {
                DruP("p04", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej", "", "", "");
            }
            else
            {
                DruP("p04", "", "Skład Zespołu Spisowego", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej", "", "", "");
            }
            // When both TGr[13] and TGr[7] are empty, TGr[7] is filled from Dane[6] and stays
            // changed for any later use of TGr.
            if (Convert.ToBoolean(IsEmpty(TGr[13]) && IsEmpty(TGr[7])))
                {
                    TGr[7] = Dane[6];
                }

            DruP("p04", "", "Przewodniczący", TGr[3], "", TGr[7], "", "", "");
            DruP("p04", "", "Członkowie\t", TGr[4], "", "Inne osoby obecne przy spisie: ", "", "", "");
            DruP("p04", "", "\t\t\t", TGr[5], "", TGr[10], "", "", "");
            DruP("p04", "", "\t\t\t", TGr[6], "", TGr[11], "", "", " ");
            DruP("p05", "", "", "Spis rozpoczęto: " + TGr[1], "", "Spis zakończono: " + TGr[2], "", "", "");
            
            // Only the last column heading differs between the two branches.
            if (base.idfirm == "PEC")
                {
                    DruP("p01", "Lp.", "Numer inw.", "Nazwa", "Dział", "Rodz.", "KŚT", "Il. spis", "Il. ewid.", "Wartość", "Spisano");
                }
            else
            {
                DruP("p01", "Lp.", "Numer inw.", "Nazwa", "Dział", "Rodz.", "KŚT", "Il. spis", "Il. ewid.", "Wartość", "Uwagi");
            }
        }

	}
}
