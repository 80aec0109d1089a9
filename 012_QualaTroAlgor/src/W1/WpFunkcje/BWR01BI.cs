namespace QualaTro.Algor.W1.WpFunkcje
{
    public class BWR01BI : Algor.AlgorBase
    {
        public void A00()
        {
            // Blokowanie/odblokowanie roku bieżącego
            il = RecCount();
            if (il > 0)
            {
               panel = this.PanelName();
               r = this.rokKal;
               k = ShowM("Blokowanie/Odblokowanie inwentaryzacji za roku " + ToString(r) + " ?  \n \n" + "Blokada (Tak) Odblokowanie (Nie)  ", "Komunikat", 3, 1);
                bool blok=true;


                if(k == 6)
                {  blok=true;}
else
                if(k == 7)
                {blok=false;}else{return;}

                if(k != 2)
                 {
                 string st= GridSelRow();
				if (st == "")
				{ T = ReadField("id");
				st=ToString( T[0]);
				}

                 SqlSetCommand("select st.blok_inwentaryzacja('W'::text, :blok::boolean,:r::integer,:st::text)");
                SqlAddParameter("st",st);
                SqlAddParameter("r",r);
                SqlAddParameter("blok",blok);

                 SqlOpenQuery();
                 TMC = ReadSelect();
                              c="," ;
							  TI=SplitToTabl(st ,c);
                  foreach (var xst in TI)GridRefresh(panel ,ToInt(xst));
        }
            }
        }
    }
}
