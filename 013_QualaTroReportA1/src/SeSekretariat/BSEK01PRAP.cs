/*
 * Builds a register of correspondence, incoming or outgoing, as a six-column table. A00 drives the
 * run: it reads the "rodzaj" field into R, then opens the query built in A90. It then lets A91 set
 * the title and print the two-line column heading, registers header and footer, and hands the rows
 * to SqlSorti under the name "t". A01 prints one data row from t, whose six entries follow the six
 * SELECT columns, while Init defines the column formats and borders for each row style the Dru
 * calls name. R must be filled before A91 runs, because the title depends on it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.A1.SeSekretariat
{
    public class BSEK01PRAP: ReportBase
    {
        /// <summary>
        /// The query reads from the source bound to ":select" under the alias xxx. Both joins are
        /// left joins, so a letter with no linked person or contractor still appears, and coalesce
        /// gives it an empty NIP. Rows come back ordered by lporz.
        /// </summary>
        public void A90()
        {
            s1 = @"
            	select xxx.lporz,
                       to_char(xxx.data_wplywu,'yyyy-MM-dd'),
            		   coalesce(xxx.znak,''),
            		   coalesce(k.nip,''),
            		   coalesce(replace(replace(xxx.adresat,chr(13),' '),chr(10),' '),''),
              	       coalesce(replace(replace(xxx.temat,chr(13),' '),chr(10),' '),'')
            	from :select
            	left join kontr_perso kp on kp.id=xxx.id_kontr_perso
            	left join kontr k on k.id=kp.id_kontr
            	order by xxx.lporz
            ";
            // The command text must be set before the query is opened.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        public void A91()
        {
            // Only an exact "P" in R[0] gives the incoming-register title. Any other value,
            // including an empty string, gives the outgoing one.
            if (R[0] == "P")
            {
                tytul = "Rejestr korespondencji przychodzącej";
            }
            else
            {
                tytul = "Rejestr korespondencji wychodzącej";
            }

            // The title chosen above becomes the report name and both secondary name lines are
            // blanked. All of these are assigned before RunAlgor is called.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytul;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            
            // p01 and p02 together form one heading: p02 supplies the second line under each p01
            // label, so "wpływu" completes "Data" in column two. Each call passes six cells, one
            // per column defined for that style in Init.
            DruP( "p01","Lp.","Data","Znak","Od/Do","Nadawca/Odbiorca","Temat  ");
            DruP( "p02","   ", "wpływu","        ","      ","             ","       ");
        }
        public void A00()
        {   
            // R must be read here, before A91, which picks the title from R[0].
            T = ReadFieldMaster( "numer","nazwa");
            R = ReadField( "rodzaj");
            raport = "BSEK01PRAP";
            A90();
            // selekcja is true only while A91 runs and is reset right after it.
            selekcja = true;
            A91();
            selekcja = false;
            // Header and footer are registered for this report name with the codes 91 and 92.
            Header(raport,91);
            Footer(raport,92);
            // Both tables come from Tabl(0) and are passed, with the row name "t", to SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder,TKumul);
        }

        public void A01()
        {
            // t[0] to t[5] are lporz, date, znak, NIP, addressee and subject in SELECT order.
            // Reordering the SELECT shifts what lands in each printed column.
            DruY("p03",t[0],t[1],t[2],t[3],t[4],t[5]);
        }

        public override void Init()
        {
            // Each style key gets six Rtf entries, one per cell the Dru calls pass.
            Rtf("p00","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","26Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","32Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","3X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","6X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","9X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","8X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","22X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","21X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","3X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","6X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","9X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","8X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","22X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","21X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","18Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","25Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","23Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The uppercase keys are a separate set. P00 matches p00, P01 and P02 use Arial9 where
            // p01 and p02 use Arial9Bold, and P03 differs from p03 in its second and third column
            // codes.
            Rtf("P00","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","26Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","32Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","6X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","8X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","21X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","6X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","8X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","21X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P03","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The date column is given the same "yyyy-MM-dd" pattern the query uses in to_char.
            Rtf("P03","Ayyyy-MM-dd",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P03","19Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P03","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P03","25Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P03","23Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


            // Page setup follows the column definitions.
            Rozmiar( 100,0);
            MarginesInit(0,5,0,0);
            Skala(1,100);
            // Every row style here gets a FormatRow followed by top and bottom border calls. The
            // border arguments are identical for all styles.
            SeparatorBeforeFirstColumn("p00",false);
            FormatRow( "p01",2,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,6,0,3,KnownColor.Black);
            BottomBorder("p01",0,6,0,3,0,KnownColor.Black);
            FormatRow( "p02",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p02",0,6,0,3,KnownColor.Black);
            BottomBorder("p02",0,6,0,3,0,KnownColor.Black);
            // The data row differs from the heading rows in its FormatRow numbers. It also differs
            // from P03 only in the second argument, 1 here and 0 there.
            FormatRow( "p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p03",0,6,0,3,KnownColor.Black);
            BottomBorder("p03",0,6,0,3,0,KnownColor.Black);
            // The uppercase styles repeat the lowercase layout call for call.
            SeparatorBeforeFirstColumn("P00",false);
            FormatRow( "P01",2,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("P01",0,6,0,3,KnownColor.Black);
            BottomBorder("P01",0,6,0,3,0,KnownColor.Black);
            FormatRow( "P02",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("P02",0,6,0,3,KnownColor.Black);
            BottomBorder("P02",0,6,0,3,0,KnownColor.Black);
            FormatRow( "P03",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("P03",0,6,0,3,KnownColor.Black);
            BottomBorder("P03",0,6,0,3,0,KnownColor.Black);

        }
    }
}
