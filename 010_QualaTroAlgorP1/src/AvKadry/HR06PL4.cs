/*
 * Builds a four-week grid starting at the date chosen in CBHR06OKRES and totals the work time of
 * the day codes entered in it. A55 sets the headers of columns pdz1–pdz28 to month.day labels,
 * loads per-day status values for HarmPL4Kolor, refreshes the grid and reloads the Slownik2 code
 * list for that year. A00 and A13 both run A55, and A00 then runs HR06PL4HLP. A09 reads the 28 day
 * cells, looks up each code's time in ka_harmsla and saves the total to hdretat.
 */
using System;

using System.Linq;

namespace QualaTro.Algor.P1.AvKadry
{
   public class HR06PL4 : AlgorBase
   {
      public void A00()
      {
         A55();
         RunAlgor("HR06PL4HLP",0);
      }
      public void A13()
      {
         A55();
      }
      public void A55()
      {
         // Offsets 0–27 from the start date give 28 days. PostgreSQL dow 0 is Sunday. Each day
         // yields a short weekday label and a zero-padded MM.DD string.
         s1= @" select string_to_array(comma_concat(nt),',') as a_nt, string_to_array(comma_concat(md),',') as a_md
                 from (
                   select case when dt=0 then 'Nd'
                               when dt=1 then 'Pn'
                               when dt=2 then 'Wt'
                               when dt=3 then 'Śr'
                               when dt=4 then 'Cz'
                               when dt=5 then 'Pi'
                               when dt=6 then 'So'
                          end::text as nt,
                          md
                   from ( select extract(dow from :datap::date+x)::int as dt,
                                 lpad(extract(month from :datap::date+x)::text,2,'0')||'.'||lpad(extract(day from :datap::date+x)::text,2,'0') as md
                          from generate_series(0,27) as x
                        ) x
                 ) x
               ";
         SqlSetCommand(s1);
         SqlAddParameterT<DateTime>("datap", ReadCombo("CBHR06OKRES"));
         SqlOpenQuery();
         G=ReadSelect();

         c=",";
         // Column 1 of the result is the MM.DD array, used as header text, so md[0] labels pdz1
         // and md[27] labels pdz28.
         var md = G[1];
         TextColumns("pdz1",md[0],"pdz2",md[1],"pdz3",md[2],"pdz4",md[3],"pdz5",md[4]
                    ,"pdz6",md[5],"pdz7",md[6],"pdz8",md[7],"pdz9",md[8],"pdz10",md[9]
                    ,"pdz11",md[10],"pdz12",md[11],"pdz13",md[12],"pdz14",md[13]);
         TextColumns("pdz15",md[14],"pdz16",md[15],"pdz17",md[16],"pdz18",md[17],"pdz19",md[18]
                    ,"pdz20",md[19],"pdz21",md[20],"pdz22",md[21],"pdz23",md[22],"pdz24",md[23]
                    ,"pdz25",md[24],"pdz26",md[25],"pdz27",md[26],"pdz28",md[27]);
         GridSetComboSelect("id_ka_umowy");

         // A ka_statd row with a null year matches that month and day in every year. Days with no
         // matching row default to 3 on Sunday, 2 on Saturday and 1 on other days.
         s1= @"
            select string_to_array(comma_concat(  case when dt=0 then coalesce(status,3) when dt=6 then coalesce(status,2) else coalesce(status,1) end::text),',')::int[] as status
            from ka_statd y
            right join ( select extract(year from :datap::date+x) as rok,extract(month from :datap::date+x) as mc,extract(day from :datap::date+x) as dzien, extract(dow from :datap::date+x)::int as dt
                         from generate_series(0,27) as x
                       ) x on (coalesce(y.rok,x.rok),y.mc,y.dzien)=(x.rok,x.mc,x.dzien)
               ";
         SqlSetCommand(s1);
         SqlAddParameterT<DateTime>("datap", ReadCombo("CBHR06OKRES"));
         SqlOpenQuery();
         G=ReadSelect();

         c=",";
         HarmPL4Kolor("G");
         GridRefresh("HR06PL4");
         DTVRemove("Slownik2");
         // The year is the first four characters of the period value, so that value must begin
         // with the year.
         SqlSetCommand("Select kodskl from ka_harmsla where rok::text=substring(:okr for 4) ");
         SqlAddParameterT<string>("okr",ReadCombo("CBHR06OKRES"));
         SqlOpenQuery();
         DTVSqlLoad("Slownik2");
      }

      public void A09()
      {
         TK= ReadField2("pdz1","pdz2","pdz3","pdz4","pdz5"
                                ,"pdz6","pdz7","pdz8","pdz9","pdz10"
                                ,"pdz11","pdz12","pdz13","pdz14","pdz15"
                                ,"pdz16","pdz17","pdz18","pdz19","pdz20"
                                ,"pdz21","pdz22","pdz23","pdz24","pdz25"
                                ,"pdz26","pdz27","pdz28");
       // Array index x picks the code of the x-th day. Codes with no ka_harmsla row for that year
       // add nothing to the sum.
       s1= @"
                  select sum(coalesce(praca_godz,0)*60+coalesce(praca_min,0)) as min
                  from ( select kod[x] as kod from generate_series(1,28) as x
                         left join (select string_to_array(:kody::text,',')::smallint[] as kod) as y on true
                       )  x
                  left join ka_harmsla on kod=kodskl and rok::text=:rok::text
               ";
       r_k="";
       // Empty cells become 0, so the list always has 28 entries in the order the cells were read.
       for (int i = 0; i <= 26; ++i)
         r_k=r_k+Coalesce(ToString(TK[i]),"0")+"," ;
       r_k=r_k+Coalesce(ToString(TK[27]),"0") ; 
       SqlSetCommand(s1);
       SqlAddParameter("rok",Substring(ToString(ReadCombo("CBHR06OKRES")),1 ,4));
       SqlAddParameterT<string>("kody",r_k);
       SqlOpenQuery();
       object[] cur = ReadSelect();
       // Integer minutes become an hours.minutes value, not decimal hours: 2415 gives 2415/60 = 40
       // and 2415%60 = 15, so 40.15, and 5 minutes gives 0.05.
       SqlSetCommand("select ((:min/60)::text||'.'||lpad((:min%60)::text,2,'0'))::numeric");
       SqlAddParameterT<int>("min",cur[0]);
       SqlOpenQuery();
       cur = ReadSelect();
       SaveField("hdretat" ,cur[0]);

      }
   }
}
