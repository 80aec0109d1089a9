/*
 * Fills and refreshes a detail panel for one record. A01 draws the fixed labels on panel PN01S and
 * then calls A03. A03 reads ids from the current PN01S row and runs three parameterized queries:
 * contract dates and department, summed amounts for the list and contract, and an open
 * court-enforcement check. It draws each result at fixed panel coordinates. A04, A06 and A11 set
 * result to false when the master status field is true, and A05, A09 and A12 just rerun A03.
 */
using System.Linq;

namespace QualaTro.Algor.P1.GalroNix
{
    public class PN01S : AlgorBase
    {
        public void A01()
        {
            AnyUserPanel("PN01S");
            // LISTA keeps the id read from panel PN01, and A02 uses its first element to refresh
            // that panel.
            LISTA = ReadFieldPanel("PN01", "id");
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);
            color = "0;0;0";
            color1 = "255;0;0";
            color2 = "0;0;50";
            maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
            // The labels sit at x 10 and the amounts from A03 go at x 180 on the same rows, so the
            // y values of the two must stay paired.
            DrawStringPanel("PN01S", "Brutto:    ", "font1", color, 10, 10);
            DrawStringPanel("PN01S", "Potrącenia:", "font1", color, 10, 30);
            DrawStringPanel("PN01S", "ROR:       ", "font1", color, 10, 50);
            DrawStringPanel("PN01S", "Kasa:      ", "font1", color, 10, 70);

            DrawStringPanel("PN01S", "Data zatrudnienia:    ", "font1", color, 205, 10);

            DrawStringPanel("PN01S", "Data zwolnienia:      ", "font1", color, 380, 10);

            DrawStringPanel("PN01S", "Etat:                 ", "font1", color, 205, 50);

            DrawStringPanel("PN01S", "Dział:                ", "font1", color, 205, 70);

            GridRefresh("PN01S");
            A03();
        }

        public void A02()
        {
            // A02 depends on A01 having filled LISTA first.
            GridRefresh("PN01", LISTA[0]);
        }

        public void A03()
        {
            // A03 sets the fonts, colors and format mask again, so it still works when A05, A09 or
            // A12 call it without A01.
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);
            color = "0;0;0";
            color1 = "255;0;0";
            color2 = "0;0;50";
            maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
            RefreshCounters();
            // T holds the list id, contract id and row id in that order, and T[1] is the contract
            // id used below.
            T = ReadFieldPanel("PN01S", "id_pl_listy", "id_ka_umowy", "id");
            // The inner DISTINCT ON with ORDER BY d_angazu desc keeps only the latest engagement
            // per contract. The coalesce calls turn a missing end date or department into an empty
            // string.
            s1 = @"select u.d_start::text,
            			 coalesce(u.d_end::text,''),
            			 coalesce(sp.opis,''),
            				coalesce(a.etatc,''),
                                     coalesce(a.nazwa,'')
            
            		 	  from ka_umowy u
            	   	  	  LEFT JOIN ( SELECT dz.kods,dz.kods||'-'||dz.opis as opis
            			  			FROM ka_slownik s
            						LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            						AND s.kods::text = 'DZIAŁ'::text)
            			   sp ON u.dzial::text = sp.kods::text
            			   LEFT JOIN (select distinct on (id_ka_umowy)  id_ka_umowy,etatc,s.nazwa
            						from ka_angaze a
            						left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            						order by id_ka_umowy,d_angazu desc
            					   ) a on a.id_ka_umowy=u.id
            	    where u.id=:id_u
            		"; SqlSetCommand(s1);
            SqlAddParameterT<long>("id_u", T[1]);
            SqlOpenQuery(1);
            D = ReadSelect(1);
            if (IsSelect == true)
            {
                // Start and end dates go on row 30 under their labels. D[2] (department) goes to
                // row 70 and D[3] (etat) to row 50.
                DrawStringPanel("PN01S", ToString(D[0]), "font1", color, 210, 30);
                DrawStringPanel("PN01S", ToString(D[1]), "font1", color, 390, 30);
                DrawStringPanel("PN01S", D[2], "font1", color, 270, 70);
                DrawStringPanel("PN01S", D[3], "font1", color, 270, 50);
            }
            id_listy = T[0];
            id_umowy = T[1];
            // The coalesce calls give 0 instead of null when the contract has no rows on this
            // list.
            s1 = @" SELECT coalesce(sum(p_razem),0), coalesce(sum(p_kasa),0),
            			   coalesce(sum(p_ror1 + p_ror2),0)
            		FROM v_bparch_kat
            		WHERE id_pl_listy = :id_l AND id_ka_umowy = :id_u
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id_l", T[0]);
            SqlAddParameterT<long>("id_u", T[1]);
            SqlOpenQuery(0);
            TSum = ReadSelect(0);
            if (IsSelect)
            {
                // The columns come back as total, cash, ROR, so TSum[2] goes on the ROR row at y
                // 50 and TSum[1] on the cash row at y 70.
                DrawStringPanel("PN01S", Format(TSum[0], maska), "font2", color, 180, 10,1);
                DrawStringPanel("PN01S", Format(TSum[2], maska), "font2", color, 180, 50, 1);
                DrawStringPanel("PN01S", Format(TSum[1], maska), "font2", color, 180, 70, 1);
            }

            // This matches an enforcement record with no end date for the person who owns the
            // contract, and returns true when one exists.
            s2 = @" SELECT true
            		FROM pl_komornik k
            		JOIN ka_perso p ON p.id=k.id_ka_perso
            		JOIN ka_umowy u ON u.id_ka_perso=p.id
            		WHERE d_zakon is null AND u.id=:idd
            	   "; SqlSetCommand(s2);
            SqlAddParameterT<long>("idd",id_umowy);
            SqlOpenQuery(2);
            TKom = ReadSelect(2);
            // A blank string is drawn at the notice spot first, so an old warning does not stay
            // when the query finds nothing.
            DrawStringPanel("PN01S", "                             ","font1", color1, 930, 70, 1);
            if (IsSelect)
            {
                if (TKom[0])
                {
                    DrawStringPanel("PN01S","Zajęcie komorniczo-sądownicze","font1",color1,930,70,1);
                }
            }
            RefreshPcBox("PN01S");
            RefreshCounters("PN01S");
        }

        public void A04()
        {
            // A true status marks the master list as locked. The add is then refused with a
            // message and result is set to false.
            T = ReadFieldMaster("status");
            if (T[0])
            {
                ShowM("Lista zablokowana - nie można dodawać rekordu", "Płace", 0, 2);
                result = false;
            }
        }

        public void A05()

        {
            A03();
        }

        public void A06()
        {
            T = ReadFieldMaster("status");
            if (T[0])
            {
                ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
                result = false;
            }
        }

        public void A09()
        {
            A03();
        }

        public void A11()
        {
            T = ReadFieldMaster("status");
            if (T[0])
            {
                ShowM("Lista zablokowana - nie można kasować", "Płace", 0, 2);
                result = false;
            }
        }

        public void A12()
        {
            A03();
        }
    }
}
