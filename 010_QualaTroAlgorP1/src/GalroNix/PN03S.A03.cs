/*
 * Draws payment and contract figures onto a contract form image for one record, using ids read by
 * ReadField2: T[0] keys the payment sums, T[1] the contract and T[2] the person. Three queries run
 * in turn. Each goes through SqlSetCommand, SqlAddParameterT, SqlOpenQuery and ReadSelect, and its
 * result feeds DrawString calls at fixed coordinates. When IsSelect is false after a read, zeros
 * or spaces are drawn at the same spots instead. RefreshPictureBox runs last, after all drawing.
 */
using System;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN03S:AlgorBase
    {
        
        /// <summary>
        /// Works on members shared across the partial class (T, TSum, TId, TKom, s1 to s3, p1 to
        /// p9, fonts, colors, maska) rather than locals, so every run reassigns them.
        /// </summary>
        public void A03()
        {
            
            ////
            //// Wypełnienie obrazu umowy o pracę
            ////
            
            
            RefreshCounters();
            
            
            //// T - tablica globalnych zmiennych połączenia z głównym programem
                T=(object[])ReadField2("id","id_ka_umowa","id_ka_perso","id_pl_listy");
            
            //// Definiujemy styl czcionki używanej przez program
                
                font1 = Tabl("Courier New",10,0);
                // The DrawString calls below name the fonts by the strings "font1" and "font2",
                // not through these fields.
                font2 = Tabl("Courier New",10,1);
                
                color = "0;0;0";
                color1 = "0;0;50";
                color2 = "255;0;0";
            
            //// Deklarujemy maskę formatującą wyświetlane kwoty
                
                maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
            
            //// Odczytujemy kwotę razem, kwotę w kasie, kwotę przelewów na rachunki i potrącenia wypłaty (potr1-potr10)
            
                s1=@"
            		SELECT
            			   coalesce(p_razem,0),
            			   coalesce(p_kasa,0),
            			   coalesce(p_ror1,0)+coalesce(p_ror2,0),
            			   (SELECT coalesce(potr1,0)+coalesce(potr2,0)+coalesce(potr3,0)+coalesce(potr4,0)+coalesce(potr5,0)
            			        +coalesce(potr6,0)+coalesce(potr7,0)+coalesce(potr8,0)+coalesce(potr9,0)+coalesce(potr10,0) FROM pl_bpeditb WHERE id = :id_l)
            		FROM v_bparch_kat
            		WHERE id_pl_bpeditb = :id_l
            	   ";
                
                // Both :id_l placeholders, in the outer WHERE and in the subquery, bind to the one
                // parameter added from T[0]. Coalesce turns missing amounts into 0, so every
                // column is numeric.
                SqlSetCommand(s1);
                
            	SqlAddParameterT<long>("id_l",T[0]);
            
                // Within each block, SqlOpenQuery and ReadSelect take the same number: 0 here,
                // then 2 and 3 for the later queries.
                SqlOpenQuery(0);
                
                // TSum keeps the SELECT order: [0] total, [1] cash, [2] both transfer amounts
                // summed, [3] the ten deductions summed.
                TSum = (object[])ReadSelect(0);
            
            //// Wyświetlamy odczytane kwoty
            
                if (IsSelect)
                {
                	// Rows are drawn in a different order than the columns: y 80 total, 100
                	// deductions TSum[3], 120 transfers TSum[2], 140 cash TSum[1].
                	DrawString(Format(TSum[0],maska), "font2", color, 180, 80, 1);
                 	    
                	DrawString(Format(TSum[3],maska), "font2", color, 180, 100, 1);
                	    
                	DrawString(Format(TSum[2],maska), "font2", color, 180, 120, 1);
                	   
                	DrawString(Format(TSum[1],maska), "font2", color, 180, 140, 1);
                }
                else
                {
                	// Without a row, the four lines still show 0 formatted with the same mask at
                	// identical coordinates.
                	DrawString(Format(0,maska), "font2", color, 180, 80, 1);
                    
                	DrawString(Format(0,maska), "font2", color, 180, 100, 1);

            		DrawString(Format(0,maska), "font2", color, 180, 120, 1);
                    
                	DrawString(Format(0,maska), "font2", color, 180, 140, 1);
                }
            
            
            //// Z tabeli umów o pracę odczytujemy informację o poszczególnych rodzajach składek ZUS,
            //// wartość ubezpieczenia i kod pozycji ZUS
            
                s2=@" SELECT coalesce(emer_p,false), coalesce(emer_z,false), coalesce(rent_p,false),
            		coalesce(rent_z,false), coalesce(chor_p,false), coalesce(wypadz,false),
             		coalesce(zdrow,false),coalesce(fp,false), coalesce(fgsp,false),coalesce(ubezp_z,0),
            		coalesce(zp.kod,'Brak')
            		FROM ka_umowa
            		LEFT JOIN ka_zus_kod_poz zp on zp.id=ka_umowa.id_ka_zus_kod_poz
            		WHERE ka_umowa.id = :id_u
            	   ";
                
                // Every column is coalesced, so flags fall back to false, the insured amount to 0
                // and a missing code to 'Brak'. The LEFT JOIN keeps the contract row even when it
                // has no code.
                SqlSetCommand(s2);
                
            	SqlAddParameterT<long>("id_u",T[1]);
                
                SqlOpenQuery(2);
                
            	TId =(object[])ReadSelect(2);
            
            //// Odczytaną z bazy formę ubezpieczenia wraz z kodem tytułu ubezpieczenia wyświetlamy w prawej, górnej części umowy
            
            if (IsSelect)
            {
            	// Each of the first nine columns becomes "T" when true and "N" otherwise. p1 to p9
            	// follow the column order emer_p, emer_z, rent_p, rent_z, chor_p, wypadz, zdrow,
            	// fp, fgsp.
            	p1=TId[0] == false ? "N" : "T";
            	p2=TId[1] == false ? "N" : "T";
            	p3=TId[2] == false ? "N" : "T";
            	p4=TId[3] == false ? "N" : "T";
            	p5=TId[4] == false ? "N" : "T";
            	p6=TId[5] == false ? "N" : "T";
            	p7=TId[6] == false ? "N" : "T";
            	p8=TId[7] == false ? "N" : "T";
            	p9=TId[8] == false ? "N" : "T";
            
            	// The flags sit in pairs, y 80 above 95, at x 420, 570, 720 and 870. The exception
            	// is fp (p8), placed at x 795 on the lower row.
            	DrawString(p1, "font2", color2, 420, 80, 1);
                
            	DrawString(p2, "font2", color2, 420, 95, 1);
                
            	DrawString(p3, "font2", color2, 570, 80, 1);
                
            	DrawString(p4, "font2", color2, 570, 95, 1);
                
            	DrawString(p5, "font2", color2, 720, 80, 1);
                
            	DrawString(p6, "font2", color2, 720, 95, 1);
                
            	DrawString(p7, "font2", color2, 870, 80, 1);
                
            	DrawString(p8, "font2", color2, 795, 95, 1);
                
            	DrawString(p9, "font2", color2, 870, 95, 1);
            	
            	// Coalesce keeps TId[9] from being null, so the conversion yields a number. For 0,
            	// single spaces are drawn at the label and value spots.
            	if (Convert.ToDouble(TId[9]) != 0)
            	{
            		DrawString("Ubezpieczenie:", "font1", color2, 880, 55, 1);
            
            		DrawString(ToString(TId[9]), "font2", color1, 930, 55, 1);
            	}
            	else
            	{
            		DrawString(" ", "font1", color2, 880, 55, 1);
            
            		DrawString(" ", "font2", color1, 930, 55, 1);
            	}
            	
            	// The position code, or 'Brak' when none is joined, is drawn whether or not an
            	// insured amount exists.
            	DrawString(TId[10], "font1", color, 350, 115, 1);
            
            }
            else
            {
            	// These blanks cover the flag, amount and code coordinates of the branch above.
            	// The label spot at 880,55 is not among them.
            	DrawString("  ", "font2", color2, 420, 80, 1);
                
            	DrawString("  ", "font2", color2, 420, 95, 1);
                
            	DrawString("  ", "font2", color2, 570, 80, 1);
                
            	DrawString("  ", "font2", color2, 570, 95, 1);
                
            	DrawString("  ", "font2", color2, 720, 80, 1);
                
            	DrawString("  ", "font2", color2, 720, 95, 1);
                
            	DrawString("  ", "font2", color2, 870, 80, 1);
                
            	DrawString("  ", "font2", color2, 795, 95, 1);
                
            	DrawString("  ", "font2", color2, 870, 95, 1);
                
            	DrawString("               ", "font2", color1, 930, 55, 1);
            	
            	DrawString("               ", "font1", color, 350, 115, 1);
                
            }
            
            //// Sprawdzamy czy pracownik nie podlega egzekucji komorniczo-sądowej
            
            	s3=@" SELECT true
            		FROM pl_komornik k
            		WHERE k.id_ka_perso=:idd AND d_zakon is null
            	   ";
                
                // Returns one true row for each pl_komornik entry of this person whose d_zakon is
                // empty, and no rows when there is none.
                SqlSetCommand(s3);
                
            	SqlAddParameterT<long>("idd",T[2]);
                
                SqlOpenQuery(3);
                
            	TKom=(object[])ReadSelect(3);
            
            //// Jeśli jest, to w prawym dolnym rogu umowy pojawia się stosowny komentarz informacyjny
            
            if (IsSelect)
            {
            	// With a matching row the notice is drawn at 940,140. Without one, a run of spaces
            	// is drawn there instead.
            	if(TKom[0])
            		DrawString("Zajęcie komorniczo-sądownicze", "font1", color2, 940, 140, 1);
            }
            else
            	DrawString("                         ", "font1", color2, 940, 140, 1);
            
            //// Na zakończenie odświeżamy obraz umowy - prezentowany jako screenshoot w panelu raportu
            
            RefreshPictureBox("PN03S");
              
    	
        }           
        
    }
}
