/*
 * Builds a one-page printed form for a fixed-asset document: it draws a grid of rectangles and
 * fixed Polish labels, then fills the cells from the database. The document row is read using
 * TDane[1] and supplies the number, date, supplier and description. Its asset id then selects the
 * asset row, which supplies the inventory number, name and KŚT code. The document's position
 * values are then listed one under another and summed into a total. Each query runs as set
 * command, add parameter, open, read, and that sequence must finish before the next command
 * replaces it.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {
        /// <summary>
        /// Draws the whole page in one pass; rectangle arguments after "REC" are x, y, width and
        /// height, each followed by three 100s.
        /// </summary>
        public void A30()
        {
            //Drawn odstęp praw/lewo-pion/poziom-wstół-wwys
            Draw("REC", 89, 14, 100,20,100, 100, 100);//logo
            Draw("REC", 89, 14, 70, 6, 100, 100, 100);//rodzaj dokumentu
            Draw("REC", 89, 20, 70, 6, 100, 100, 100);
            Draw("REC", 89, 20, 35, 14, 100, 100, 100);//rodzaj dokumentu
            Draw("REC", 159, 14, 30, 20, 100, 100, 100);//nazwa dokumentu
            Draw("REC", 14, 44, 50, 10, 100, 100, 100);//prawa
            Draw("REC", 14, 54, 50, 10, 100, 100, 100);//prawa
            Draw("REC", 14, 64, 50, 10, 100, 100, 100);//prawa


            // The value column starts at x 64, where the 50-wide label cells end (14 + 50), and
            // its width of 130 ends at 194, the same right edge as the 180-wide boxes (14 + 180).
            Draw("REC", 64, 44, 130, 10, 100, 100, 100);//prawa
            Draw("REC", 64, 54, 130, 10, 100, 100, 100);//prawa
            Draw("REC", 64, 64, 130, 10, 100, 100, 100);//prawa
            Draw("REC", 14, 84, 90, 25, 100, 100, 100);//środek
            Draw("REC", 104, 84, 90, 25, 100, 100, 100);//środek
            Draw("REC", 14, 109, 180, 25, 100, 100, 100);//środek
            Draw("REC", 14, 134, 180, 20, 100, 100, 100);//środek
            Draw("REC", 14, 158, 180, 5, 100, 100, 100);//tekst podpis

            // The left column has six rows of height 7, from y 163 to 205, while the right
            // column's box at y 170 is 21 high and so spans three of those rows (170 + 21 = 191).
            Draw("REC", 14, 163, 80, 7, 100, 100, 100);//wn
            Draw("REC", 14, 170, 80, 7, 100, 100, 100);//wn
            Draw("REC", 14, 177, 80, 7, 100, 100, 100);//wn
            Draw("REC", 14, 184, 80, 7, 100, 100, 100);//wn
            Draw("REC", 14, 191, 80, 7, 100, 100, 100);//wn
            Draw("REC", 14, 198, 80, 7, 100, 100, 100);//wn
            Draw("REC", 97, 163, 97, 7, 100, 100, 100);//wn
            Draw("REC", 97, 170, 97, 21, 100, 100, 100);//wn
            Draw("REC", 97, 191, 97, 7, 100, 100, 100);//wn
            Draw("REC", 97, 198, 97, 10, 100, 100, 100);//wn
            Draw("REC", 14, 211, 180, 50, 100, 100, 100);//wn

            // For text, the arguments after the font are size, a flag that is 1 only on the title
            // and filled values, three zeros, then x and y.
            Draw("STR", "BILANS OTWARCIA", "Verdana", 9, 1, 0, 0, 0, 94, 15, 0);
            Draw("STR", "Nazwa", "Verdana", 9, 0, 0, 0, 0, 18, 46, 0);
            Draw("STR", "Dostawca", "Verdana", 9, 0, 0, 0, 0, 18, 56, 0);
           Draw("STR", "Nr i data dostawy", "Verdana", 9, 0, 0, 0, 0, 18, 66, 0);
            Draw("STR", "I", "Verdana", 9, 0, 0, 0, 0, 18, 86, 0);
            Draw("STR", "II", "Verdana", 9, 0, 0, 0, 0, 18, 92, 0);
            Draw("STR", "III", "Verdana", 9, 0, 0, 0, 0, 18, 98, 0);
            Draw("STR", "Razem", "Verdana", 9, 0, 0, 0, 0, 18, 104, 0);
            Draw("STR", "Wartość szacunkowa", "Verdana", 9, 0, 0, 0, 0, 130, 86, 0);
            Draw("STR", "Podpis zespołu przyjmującego", "Verdana", 9, 0, 0, 0, 0,18, 111, 0);
            Draw("STR", "Podpis osoby odpowiedzialnej", "Verdana", 9, 0, 0, 0, 0, 18, 136, 0);
            Draw("STR", "POLECENIE KSIĘGOWANIA", "Verdana", 9, 0, 0, 0, 0, 80, 159, 0);
            Draw("STR", "KŚT", "Verdana", 9, 0, 0, 0, 0, 18, 173, 0);
            Draw("STR", "Numer inwetaryzacyjny", "Verdana", 9, 0, 0, 0, 0, 18, 179, 0);
            Draw("STR", "Stawka amortyzacyjna", "Verdana", 9, 0, 0, 0, 0, 18, 186, 0);
            Draw("STR", "Metoda liczenia", "Verdana", 9, 0, 0, 0, 0, 18, 193, 0);

            Draw("STR", "Konto WN", "Verdana", 9, 0, 0, 0, 0, 105, 165, 0);
           Draw("STR", "Kwota", "Verdana", 9, 0, 0, 0, 0, 135, 165, 0);
            Draw("STR", "Konto MA", "Verdana", 9, 0, 0, 0, 0, 165, 165, 0);
            Draw("STR", "Zaksięgowano", "Verdana", 9, 0, 0, 0, 0, 128, 193, 0);
            Draw("STR", "Data", "Verdana", 9, 0, 0, 0, 0, 118, 204, 0);
            Draw("STR", "Podpis", "Verdana", 9, 0, 0, 0, 0, 158, 204, 0);
            Draw("STR", "Charakterystyka:", "Verdana", 9, 0, 0, 0, 0, 18, 214, 0);
            //Dane podstawowe
            s2 = @"select
            	velsavik.nr_dowodu   							as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	to_char(velsavik.d_przyjecia,'dd.mm.yyyy'::text)		as d_przyjecia,
            	velsavik.rok::varchar||''||lpad(velsavik.mc::text,2,'0')::varchar as rokmc,
            	velsavik.rok_prod								as rok_prod,
            	velsavik.nr_fabryczny 							as nr_fabryczny,
            	dos.opis									as dostawca,
            	os.opis									as osoba_od,
            	velsavik.id_st_stewi 							as id,
            	velsavik.opis									as opis,
            	velsavik.id
            from st_stdow velsavik
            left join st_dostawca dos on velsavik.id_st_dostawca=dos.id
            left join st_osoba os on velsavik.id_st_osoba=os.id
             where velsavik.id=:_id;
            ";
            // The query returns a single document row; the TDaneS indices follow the select order,
            // so 0 is the number, 1 the document date, 6 the supplier and 9 the description.
            SqlSetCommand(s2);
            SqlAddParameter("_id", TDane[1]);
            SqlOpenQuery(0);
            TDaneS = (object[])ReadSelect(0);
            // Number and date share y 27 and sit side by side at x 104 and x 130.
            Draw("STR",TDaneS[0], "Verdana", 10, 1, 0, 0, 0, 104, 27, 0);
            Draw("STR", TDaneS[1], "Verdana", 10, 1, 0, 0, 0, 130 , 27, 0);


            //dane kontrahenta
            Draw("STR", TDaneS[6], "Verdana", 10, 1, 0, 0, 0, 70, 56, 0);

            // The description is placed inside the 50-high box that starts at y 211, below the
            // "Charakterystyka:" label at y 214.
            DrawY("STR", TDaneS[9], "Verdana", 9, 0, 0, 0, 0,19,219,0,0, 0, 230);
            //Charakterystyka
            s3 = @"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id where ewi.id=:_id;
            ";
            SqlSetCommand(s3);
            // The asset is looked up by the id_st_stewi column from the document query (index 8).
            // The plain velsavik.id at index 10 is a different value.
            SqlAddParameter("_id", TDaneS[8]);
            SqlOpenQuery(0);
            TDaneS1 =(object[]) ReadSelect(0);
            // Inventory number, name and KŚT code land beside their labels at y 179, 46 and 173
            // respectively.
            Draw("STR", TDaneS1[0], "Verdana", 11, 0, 0, 0,0, 65, 178, 0);
            Draw("STR", TDaneS1[1], "Verdana", 11, 0, 0, 0, 0,70,46,0);
            Draw("STR", TDaneS1[2], "Verdana", 11, 0, 0, 0, 0, 65, 171, 0);
            // x is raised by 6 before each draw, so the first three values print at y 86, 92 and
            // 98, level with labels I, II and III; a fourth would share y 104 with Razem.
            x = 80;
            w = 0;
            // Because of the left join and coalesce, a document without positions still yields one
            // row with value 0.
            SqlSetCommand("select coalesce(p.b_wartosc,0)  from st_stdow velsavik left join st_stdow_poz p on velsavik.id=p.id_st_stdow where velsavik.id=:_id ");
            SqlAddParameter("_id", TDane[1]);
            // Reader slot 30 is used here, apart from slot 0 used by the earlier queries.
            SqlOpenQuery(30);
            dynamic val;
            while (SqlRead(30,out val))
            {
                x = x + 6;
                Draw("STR", Format(val[0], format), "Verdana", 10, 1, 0, 0, 0,55,x, 0);
                // w accumulates the raw values, so the total is formatted only once after the
                // loop.
                w = w + val[0];
            }
            // The same total is printed twice, in the Razem row and in the estimated value box.
            Draw("STR", Format(w,format), "Verdana", 10, 1, 0, 0, 0, 55, 104, 0);
            Draw("STR", Format(w, format), "Verdana", 11, 1, 0, 0, 0, 145, 93, 0);
        }
    }
}
