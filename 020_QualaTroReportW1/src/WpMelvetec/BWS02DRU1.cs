/*
 * Prints an inventory list of the assets held at one location for a chosen month. A00 runs first:
 * it reads the current record's id, opis and nadzor into T and loads the company header row into
 * TFIRMA through query slot 77. It then seeds the shared state fl, x8 and p1, runs steps 90 and
 * 91, and names 91 and 92 as page header and footer. A90 opens the item query in slot 0, A91 draws
 * the title block and column headings, and each A01 call prints one numbered line from t. Init
 * defines the columns of every row style that the Dru calls name.
 */
using System;
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.W1.WpMelvetec
{
    /// <summary>
    /// Report steps share the T, TFIRMA and t arrays and the fl, x8 and p1 fields, so the values
    /// A00 sets decide what A91 and A01 print.
    /// </summary>
    public class BWS02DRU1 : ReportBase
    {
        /// <summary>
        /// Opens the item list in query slot 0 for the location whose id A00 placed in T[0].
        /// </summary>
        public void A90()  //Wstep
        {
            // The quantity column prints whole values without decimals and other values through
            // the FM999.009 mask, followed by the unit in brackets, for example 3 and szt give "3
            // (szt)". The period argument is the year followed by the month padded to two digits,
            // so month 3 becomes "03". Rows with a zero stock are dropped, and the ORDER BY sets
            // the order in which A01 numbers the rows.
            s1 =@"
                 SELECT a.nr_inw,case when coalesce(a.stan_o,1)::int=coalesce(a.stan_o,1) then coalesce(stan_o,1)::int::text else to_char(coalesce(stan_o,1)::numeric,'FM999.009') end ||' ('||jmiar||')',nazwa 
                    FROM iksys.wp_stany(:_rok||lpad(:_mc::text,2,'0') :: text) a
                    where id_wp_miejsca=:_id  and stan_o<>0
                        order by nazwa,nr_inw

            ";
            SqlSetCommand(s1);
            SqlAddParameter("_rok",rokKal);
            SqlAddParameter("_mc",mcKal);
            // T[0] is the id column read in A00, so A00 must fill T before this step runs.
            SqlAddParameter("_id",T[0]);
            SqlOpenQuery(0,null);
      }

      /// <summary>
      /// Draws the title block and the column headings. A00 calls it once directly and also names
      /// step 91 as the header, so it can run again, and its output depends on the current values
      /// of fl and x8.
      /// </summary>
      public void A91()  //Tytul
      {
         raport_strona=true;
         raport_move=true;
         raport_nazwa="";
         raport_nazwa_rm1="";
         raport_nazwa_rm2="";
         raport_selekcja=true;
         poz_nag=8;

         // TFIRMA holds the columns of the slot 77 query in select order, so index 9 is miejsc,
         // and indexes 0 and 1 below are nazwa1 and nazwa2.
         raport_miejsce_data=TFIRMA[9]+", dn. "+DataNowS("dd.MM.yyyy")+" r.";
         Draw("STR",raport_miejsce_data,"Verdana",10,0,0,0,0,200,poz_nag,0,1);
         // The place-and-date line sits at vertical position poz_nag (8), and this page-number
         // text sits 5 units below it, at 13.
         Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,200,poz_nag+5,0,1);
         LineMove(8,2);
         DruY("n02","",TFIRMA[0],"","");
         DruY("n02","",TFIRMA[1],"","");
         DruP("n01","","...........................................................","","");
         DruP("n01","","(nazwa jednostki - pieczęć)","","");
                                                                                          
         Draw("STR","SPIS INWENTARZOWY","Verdana",11,1,0,0,0,80,51,0,0);
         Draw("STR","(wywieszka)","Verdana",11,1,0,0,0,88,56,0,0);
                                       
         // fl is true only until the first A01 call. The organizational-unit block, with
         // TFIRMA[11] (the name found through nadzor) and T[1] (opis), therefore appears only in
         // title blocks drawn before any data line is printed.
         if (fl) 
         {
             LineMove(12,2);
             DruY("n02","",TFIRMA[11],"",T[1]);
             DruP("n01","","...........................................................","","...........................................................");
             DruP("n01","","(komórka organizacyjna)","","nazwa / nr pomieszczenia(pokój)");
         }
         // x8 is 5 before the first data line and 11 afterwards, so the space before the headings
         // differs between the first title block and the later ones.
         LineMove(x8,2);
         // These five heading cells match the five columns of style p01 in Init, and p02 adds the
         // second heading line with the unit note under Ilość.
         DruP("p01","L.p."      ,"Numer inwentarzowy","Ilość  ","Nazwa składnika majątku","Uwagi");
         DruP("p02","    "      ,"                 ","(j.m.) ","                       ","      ");

      }

      /// <summary>
      /// Entry step that prepares all the shared state and then drives the other steps. The order
      /// matters: T must be read before the slot 77 query and before step 90, and TFIRMA must be
      /// loaded before step 91 uses it.
      /// </summary>
      public void A00()  //Strona.Dane
      {
         T=ReadField("id,opis,nadzor".Split(','));
         // The subquery takes zlew_nazwa for the wpx_nwod row whose oddz, zlew and nwod, joined
         // into one string, equal the nadzor value. When no row matches, that last column comes
         // back as NULL.
         SqlSetCommand(@" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, naznip, miejsdata, godzmin, miejsc, bdo,(SELECT (SELECT zlew_nazwa FROM public.wpx_zlew WHERE oddz=wpx_nwod.oddz and zlew=wpx_nwod.zlew) FROM wpx_nwod WHERE (oddz||zlew||nwod)=:zlew :: text) FROM    iksys.v_firma_naglowek ");
         SqlAddParameterT<string>("zlew",T[2]);
         SqlOpenQuery(77,null);
         // Copies the one slot 77 result row into TFIRMA, twelve columns with indexes 0 to 11.
         TFIRMA=ReadSelect(77);
         // These values must be reset here, because A01 changes fl, x8 and p1 as lines are
         // printed.
         fl=true;
         x8=5;
         p1=1;
         raport="BWS02DRU1";
         RunAlgor(raport,90);
         // selekcja is true only while this first step 91 runs, and is cleared before 91 is named
         // as the page header.
         selekcja=true;
         RunAlgor(raport,91);
         selekcja=false;
         Header(raport,91);
         Footer(raport,92);

         // Both tables come from Tabl(0) and go to SqlSorti together with the "t" row name that
         // A01 reads.
         TOrder=Tabl(0);
         TKumul=Tabl(0);
         SqlSorti("t",TOrder,TKumul);
      }

      /// <summary>
      /// Prints one inventory line in style p03 from the counter p1 and t[0] to t[2], which follow
      /// the three columns selected in A90. It then advances the counter and switches fl and x8 to
      /// their later-page values.
      /// </summary>
      public void A01()  //Header
      {
         LineMin(1,"p03");
         LineMinAdd(3,"n01");
         // The five values match p03's five columns in Init, and the empty last value fills the
         // Uwagi column.
         DruY("p03",p1,t[0],t[1],t[2],"");
         // p1 gives the L.p. numbers, for example 1, 2, 3, because A00 starts it at 1 and each
         // call adds one.
         p1=p1+1;
         x8=11;
         fl=false;     
      }

      /// <summary>
      /// Draws the two signature lines, one for the person who made the list and one for the person
      /// materially responsible, each with its caption underneath.
      /// </summary>
      public void A02()  //Footer
      {
         p2=0;
         LineMove(12,1);
         DruP("n01","","......................................................","","......................................................");
         DruP("n01","","(podpis osoby sporządzającej spis)","","(podpis osoby odpowiedzialnej materialnie)");
      }

      /// <summary>
      /// Each Rtf call adds one column to the named row style, given as a width code, font,
      /// alignment and colours, so the number of calls per style sets how many values a DruP or
      /// DruY call with that style must pass.
      /// </summary>
      public override void Init()
      {
        Rtf("x00","37X",Fonts.CourierNew10,Alignment.MiddleLeft,  true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","5X", Fonts.CourierNew10,Alignment.MiddleLeft,  true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","43X",Fonts.CourierNew10,Alignment.MiddleLeft,  true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x01","37X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","5X", Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","43X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x02","37X",Fonts.CourierNew10,Alignment.MiddleRight, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","5X", Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","43X",Fonts.CourierNew10,Alignment.MiddleLeft,  true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x03","37X",Fonts.CourierNew10,Alignment.MiddleRight, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","5X", Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","43X",Fonts.CourierNew10,Alignment.MiddleRight, true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("x04","37X",Fonts.CourierNew10,Alignment.MiddleRight, false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","5X", Fonts.CourierNew10,Alignment.MiddleLeft,  false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","43X",Fonts.CourierNew10,Alignment.MiddleLeft,  false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf("p00","4X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","22X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","6X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","40X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","15X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("P00","4X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P00","22X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P00","6X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P00","40X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P00","15X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // p01 and p02 each have five columns, 4, 11, 6, 20 and 20, one for each heading in A91.
        Rtf("p01","4X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","11X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","6X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","20X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","20X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("p02","4X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","11X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","6X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","20X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","20X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // p03 matches p01 except for its fourth column, Nazwa, which uses the 39Y width code
        // instead of 20X, and its smaller Arial8 font.
        Rtf("p03","4X", Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","11X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","6X", Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","39Y",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","20X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("P03","4X", Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P03","11X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P03","6X", Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P03","39Y",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("P03","20X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("p04","4X", Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p04","11X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p04","6X", Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p04","20X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p04","20X",Fonts.Arial8,Alignment.MiddleLeft,  true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("n00","3X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n00","35X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n00","10X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n00","35X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("N00","3X", Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("N00","35X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("N00","10X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("N00","35X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // n01 and n02 have four columns each, so the signature and company lines pass a blank, a
        // left text, a blank and a right text.
        Rtf("n01","5X", Fonts.Arial9,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n01","35X",Fonts.Arial9,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n01","6X", Fonts.Arial9,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n01","35X",Fonts.Arial9,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf("n02","5X", Fonts.Arial10Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n02","33Y",Fonts.Arial10Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n02","6X", Fonts.Arial10Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("n02","33Y",Fonts.Arial10Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);


         // [Definicje] Sekcja:wiersze
        SeparatorBeforeFirstColumn("x04",false);
        FormatRow("x01",     4,0,5,     4,  2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
          TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
          BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
        FormatRow("x02",     0,0,5,     0,  0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        FormatRow("x03",     0,0,5,     0,  0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        FormatRow("x04",     1,0,5,     0,  2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
          BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

        SeparatorBeforeFirstColumn("p07",false);
        SeparatorBeforeFirstColumn("p08",false);
        SeparatorBeforeFirstColumn("l01",false);

        // FormatRow, TopBorder and BottomBorder set the spacing and borders of each row style
        // named in the Rtf calls above.
        FormatRow("p01",     2,0,0,     3,  3,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p01",0,5,2,3,KnownColor.Black);
          BottomBorder("p01",0,5,2,3,0,KnownColor.Black);

        FormatRow("p02",     1,0,0,     3,  3,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p02",0,5,2,3,KnownColor.Black);
          BottomBorder("p02",0,5,2,3,0,KnownColor.Black);

        FormatRow("p03",     1,0,0,     3,  3,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p03",0,5,1,3,KnownColor.Black);
          BottomBorder("p03",0,5,1,3,0,KnownColor.Black);

        FormatRow("P03",     0,0,0,     3,  3,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("P03",0,5,1,3,KnownColor.Black);
          BottomBorder("P03",0,5,1,3,0,KnownColor.Black);

        FormatRow("p04",     0,0,0,     3,  3,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p04",0,5,0,3,KnownColor.Black);
          BottomBorder("p04",0,5,0,3,0,KnownColor.Black);


        SeparatorBeforeFirstColumn("n01",false);
        // n01 and n02 get all-zero border settings, unlike the bordered p styles used for the
        // table.
        FormatRow("n01",     0,0,0,     0,  0,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("n01",0,0,0,0,KnownColor.Black);
          BottomBorder("n01",0,0,0,0,0,KnownColor.Black);

        SeparatorBeforeFirstColumn("n02",false);
        FormatRow("n02",     0,0,0,     0,  0,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("n02",0,0,0,0,KnownColor.Black);
          BottomBorder("n02",0,0,0,0,0,KnownColor.Black);
      }
    }
}
