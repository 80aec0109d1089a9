/*
 * Builds and keeps up to date a payroll detail panel named PN02S: A01 draws fixed labels, sets
 * fonts, colours and a number mask, and reads the parent panel's storno and id into LISTA. A03
 * redraws the values for the current row: contract dates, department and FTE, summed pay amounts,
 * and a warning when an open bailiff record exists. A01, A05, A09, A10 and A11 all call A03. A04,
 * A06 and A11 check the master payroll list and set result to false when it is locked, or when the
 * pay date is past for idfirm "WPK" and Haslo2 fails. A09 stores STORNO and TId, and A10 later
 * uses them to call place.storno.
 */
using System.Linq;

namespace QualaTro.Algor.P1.GalroNix
{
	public class PN02S: AlgorBase
	{
		public void A01()
		{

			AnyUserPanel("PN02S");
			
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Courier New",10,1);
			color = "0;0;0";
			color1 = "255;0;0";
			color2 = "0;0;50";
            DrawStringPanel("PN02S","Brutto:    ",  "font1", color, 10, 10, 0, 0); 
			DrawStringPanel("PN02S","Potrącenia:", "font1", color, 10, 30, 0, 0);
			DrawStringPanel("PN02S","ROR:       ", "font1", color, 10, 50, 0, 0);
            DrawStringPanel("PN02S","Kasa:      ", "font1", color, 10, 70, 0, 0);

			DrawStringPanel("PN02S","Data zatrudnienia:    ", "font1", color, 205, 10, 0, 0);
			DrawStringPanel("PN02S","Data zwolnienia:      ", "font1", color, 380, 10, 0, 0);
            DrawStringPanel("PN02S","Etat:                 ", "font1", color, 205, 50, 0, 0);
			DrawStringPanel("PN02S","Dział:                ", "font1", color, 205, 70, 0, 0);

			// The mask has three semicolon-separated sections and is used by A03 to format the
			// three summed amounts.
			maska="####### ### ##0.00;-####### ### ##0.00;0.00";

            // LISTA[0] is the parent's storno flag and LISTA[1] its id; A02 reuses LISTA[1], so
            // A01 must run before A02.
            LISTA = ReadFieldPanel(new []{"PN02","storno","id"});

            GridRefresh("PN02S");
            // The corrected-payment column is visible only when the parent list is a correcting
            // (storno) list.
            if (LISTA[0] == false)
                HideColumn("id_pl_listy_spec", true);
            else
                HideColumn("id_pl_listy_spec", false);
            // A03 draws with the fonts, colours and mask set above, so it has to run after them.
            A03();
		}

		public void A02()
		{
			GridRefresh("PN02" , LISTA[1]);
		}

		public void A03()
		{
			
            // The subquery uses distinct on with d_angazu desc, so only the latest engagement per
            // contract supplies etatc and position name. The contract id is bound from the panel
            // field named in the SQL text.
            s1=@"	select u.d_start::text,
            		
            		 coalesce(u.d_end::text,''),
            		
            		 coalesce(sp.opis,''),
            		
            			coalesce(a.etatc,''),
                                     coalesce(a.nazwa,'')
            
            		 	  from ka_umowy u
            	   	  	  LEFT JOIN ( SELECT dz.kods, dz.kods||'-'||dz.opis as opis
            			  			FROM ka_slownik s
            						LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            						AND s.kods::text = 'DZIAŁ'::text)
            			   sp ON u.dzial::text = sp.kods::text
            			   LEFT JOIN (select distinct on (id_ka_umowy)  id_ka_umowy,etatc,s.nazwa
            						from ka_angaze a
            						left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            						order by id_ka_umowy,d_angazu desc
            					   ) a on a.id_ka_umowy=u.id
            	    where u.id=:PN02S.id_ka_umowy
            		";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            T=ReadSelect(0);
            if (IsSelect)
            {
            	// Both dates go on row y=30 beneath their labels; the department goes at y=70 and
            	// FTE at y=50, which is the reverse of the SELECT order.
            	DrawStringPanel("PN02S",ToString(T[0]), "font1", color, 210, 30, 0, 0);
            	DrawStringPanel("PN02S",ToString(T[1]), "font1", color, 390, 30, 0, 0);
            	DrawStringPanel("PN02S",T[2], "font1", color, 270, 70, 0, 0);
            	DrawStringPanel("PN02S",T[3], "font1", color, 270, 50, 0, 0);
            }
            
            // T is overwritten here: T[0] is the list id and T[1] the contract id, and both
            // queries below depend on this order.
            T = ReadFieldPanel(new []{"PN02S","id_pl_listy","id_ka_umowy","id"});
            // The coalesce calls turn a contract with no rows in the view into zeros rather than
            // nulls. ROR is p_ror1 plus p_ror2.
            s1 =@" SELECT coalesce(sum(wynagr),0), coalesce(sum(p_kasa),0), coalesce(sum(p_ror1 + p_ror2),0)
            		FROM v_bparch_kat
            		WHERE id_pl_listy = :id_l AND id_ka_umowy = :id_u
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id_l", T[0]);
            SqlAddParameterT<long>("id_u", T[1]);
            SqlOpenQuery(0);
            TSum=ReadSelect(0);
            if (IsSelect)
            {
            // The gross amount goes to row 10, TSum[2] (ROR) to row 50 and TSum[1] (cash) to row
            // 70, so they line up with the labels drawn in A01.
            DrawStringPanel("PN02S",Format(TSum[0], maska), "font2", color, 180, 10, 1, 0);
            DrawStringPanel("PN02S",Format(TSum[2], maska), "font2", color, 180, 50, 1, 0);
            DrawStringPanel("PN02S",Format(TSum[1], maska), "font2", color, 180, 70, 1, 0);

            }


            // A row comes back only when the contract's person has a pl_komornik entry with
            // d_zakon still null. The query uses slot 2.
            s2=@" SELECT true
            		FROM pl_komornik k
            		JOIN ka_perso p ON p.id=k.id_ka_perso
            		JOIN ka_umowy u ON u.id_ka_perso=p.id
            		WHERE u.id=:idd AND d_zakon is null
            	   ";
            SqlSetCommand(s2);
            SqlAddParameterT<long>("idd", T[1]);
            SqlOpenQuery(2);
            TKom = ReadSelect(2);
            // When no row is found, a string of spaces is drawn at the same spot to cover a
            // warning left over from a previously shown record.
            if (IsSelect)
            {
                if (TKom[0])
                {
                    DrawStringPanel("PN02S","Zajęcie komorniczo-sądownicze","font1", color1, 880, 70, 1, 0);  
                }
            }
            else
            {
                DrawStringPanel("PN02S","                         ","font1", color1, 880, 70, 1, 0);  
            }

           
            RefreshPcBox("PN02S");
		}

		public void A04()
		{
			// The coalesce calls make a missing status or pay date count as false. T1[1] is true
			// when d_wyplaty is before today.
			T = ReadFieldMaster( new []{"id"} );
			SqlSetCommand( " SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id " ,0);
			SqlAddParameter( "id" , T[0] );
			SqlOpenQuery( 0 );
			T1 = ReadSelect( 0 );
			// A locked list stops here, so the password step below is never reached. result is
			// only ever set to false in this method.
			if ( T1[0] )
			{
				ShowM( "Lista zablokowana " , "Płace" , 0 , 2 );
				result = false;
				return;
			}

			// Only idfirm "WPK" is asked for the second password, and only when the pay date is
			// already past.
			if ( T1[1] && idfirm=="WPK")
			{
				ShowM( "Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę" , "Płace" , 0 , 2 );
				b = Haslo2();
				if ( !b )
				{
					result = false;
					return;
				}
			}
		}

        public void A05()
        {
            A03();
        }

        public void A06()
        {
            // Runs the same two checks as A04; only the locked-list message differs.
            T = ReadFieldMaster( new []{"id"} );
            SqlSetCommand( " SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id " ,0);
            SqlAddParameter( "id" , T[0] );
            SqlOpenQuery( 0 );
            T1 = ReadSelect( 0 );
            if ( T1[0] )
            {
                ShowM( "Lista zablokowana - nie można poprawiać" , "Płace" , 0 , 2 );
                result = false;
                return;
            }

            if ( T1[1] && idfirm=="WPK")
            {
                ShowM( "Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę" , "Płace" , 0 , 2 );
                b = Haslo2();
                if ( !b )
                {
                    result = false;
                    return;
                }
            }

          
        }

      
        public void A09() 
        {

            // STORNO and TId stay in fields because A10 reads them after this validation.
            STORNO = ReadFieldMaster(new string[]{"storno"});
            TId = ReadField(new string[]{"id","id_pl_listy_spec"});
            // On a correcting list the corrected payment must be filled in and must differ from
            // the row's own id; for example id 15 with id_pl_listy_spec 15 is rejected.
            if(STORNO[0])
            {
                if(IsEmpty(TId[1])){
                    ShowM("Uzupełnij  pole 'Wypłata korygowana'", "Płace",0,2);
                    result = false;
                    return;
                }
                if(Equals(TId[0],TId[1])){
                    ShowM("Nie wolno korygować bieżącego rekordu", "Płace",0,2);
                    result = false;
                    return;
               }
             
            }

            // On an ordinary list the corrected-payment field must stay empty.
            if(!STORNO[0]){
                if(!IsEmpty(TId[1])){
                    ShowM("Tylko na liście korygującej można uzupełniać pole 'Wypłata korygowana'", "Płace",0,2);
                    result = false;
                    return;
               }
             
            }
            // The panel is redrawn only after validation has passed.
            A03();
        }

        public void A10()
        {
            if (STORNO[0])
            {
                // Calls place.storno with the current row id, the corrected row id and two zero
                // arguments, run through SqlOpenDml.
                SqlSetCommand(" SELECT place.storno(:id_now::bigint,:id_old::bigint,0::bigint,0::bigint) ", 0);
                SqlAddParameter("id_now", TId[0]);
                SqlAddParameter("id_old", TId[1]);
                SqlOpenDml();
            }

           
            A03();
        }



        public void A11() 
        {
            // The panel is redrawn before the checks, so it refreshes even when result ends up
            // false.
            A03();
            T = ReadFieldMaster( new []{"id"} );
            SqlSetCommand( " SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id " ,0);
            SqlAddParameter( "id" , T[0] );
            SqlOpenQuery( 0 );
            T1 = ReadSelect( 0 );
            if ( T1[0] )
            {
                ShowM( "Lista zablokowana - nie można poprawiać" , "Płace" , 0 , 2 );
                result = false;
                return;
            }

            if ( T1[1] && idfirm=="WPK")
            {
                ShowM( "Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę" , "Płace" , 0 , 2 );
                b = Haslo2();
                if ( !b )
                {
                    result = false;
                    return;
                }
          }

          
        }
          


	}
}
