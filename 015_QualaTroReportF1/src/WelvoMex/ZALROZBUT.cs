using System.Linq;

using QualaTro.Algor;

using Microsoft.CSharp;

namespace QualaTro.Report.F1.WelvoMex
{
    /// <summary>
    /// Report class for a cash advance settlement printout. Each query binds the same parameter,
    /// :ZR03.id, so the header, recipient and document rows all belong to one advance.
    /// </summary>
    public partial class ZALROZBUT : ReportBase
    {
        /// <summary>
        /// Runs three steps in a fixed order. The header row goes into KoPe, and its first column,
        /// kp, decides which recipient query fills Kontr. The list of settling documents is opened
        /// last. Kontr is filled on every path, so later code can read it whatever the kp value.
        /// </summary>
        public void A90()
        {
            // ---------------------------------------------------------------
            // 0.0@ """ 
            //             	select coalesce(kope.kp,'') 							as kp,
            //             	  	  z.nr_zal  								as nr_zal,
            //             	  	  to_char(z.d_pobrania,'dd.mm.yyyy'::text)		as data,
            //             	  	  coalesce(z.kwota,0.00)						as kwota,
            //             	  	  z.status                                        as status,
            //             	  	  coalesce(z.kwota-(select sum(kwota) from ks_zaliczka_roz where id_ks_zaliczka=z.id),0.00)  as wp,
            //             	  	  anul,
            //             	  	  coalesce(z.kwotaw,0.00)						as kwotaw,
            //             	  	  w.symbw
            //             	from v_zaliczka z
            //             	left join kontr_perso  kope on z.id_kontr_perso=kope.id
            //             	left join ks_waluta w on w.id=z.id_ks_waluta
            //             	where z.id=:ZR03.id
            //             	"""
            // ---------------------------------------------------------------
            h0 = @"
            	select coalesce(kope.kp,'') 							as kp,
            	  	  z.nr_zal  								as nr_zal,
            	  	  to_char(z.d_pobrania,'dd.mm.yyyy'::text)		as data,
            	  	  coalesce(z.kwota,0.00)						as kwota,
            	  	  z.status                                        as status,
            	  	  coalesce(z.kwota-(select sum(kwota) from ks_zaliczka_roz where id_ks_zaliczka=z.id),0.00)  as wp,
            	  	  anul,
            	  	  coalesce(z.kwotaw,0.00)						as kwotaw,
            	  	  w.symbw
            	from v_zaliczka z
            	left join kontr_perso  kope on z.id_kontr_perso=kope.id
            	left join ks_waluta w on w.id=z.id_ks_waluta
            	where z.id=:ZR03.id
            	";
            // wp is the advance amount minus the sum of its settlement rows. For example, 500.00
            // with rows of 200.00 and 150.00 gives 150.00. With no settlement rows the sum is
            // null, so the subtraction is null and coalesce turns wp into 0.00, not the full
            // amount. The header is read through left joins, so kp becomes '' when no kontr_perso
            // row matches.
            SqlSetCommand(h0);
            // ---------------------------------------------------------------
            SqlOpenQuery();
            // ---------------------------------------------------------------
            KoPe = (object[])ReadSelect();
            // ---------------------------------------------------------------
            if (KoPe[0] == "K")
            {
                // ---------------------------------------------------------------
                // 0.0@ """ 
                //             		 select kontr.skrot  as skrot,
                //             			   kontr.nazwa1 as nazwa1,
                //             			   kontr.nazwa2 as nazwa2,
                //             			   nazwa3 as nazwa3,
                //             			   kod as kod,
                //             			   coalesce(miejsce,poczta) as miejsce,
                //             			   ulica, nr_kontr as nr
                //             		from ks_zaliczka zali
                //             	 	left join kontr_perso  kope on coalesce(zali.id_kontr_perso,0)=kope.id
                //             		left join kontr on kope.id_kontr=kontr.id where zali.id=:ZR03.id"""
                // ---------------------------------------------------------------
                s10 = @"
            		 select kontr.skrot  as skrot,
            			   kontr.nazwa1 as nazwa1,
            			   kontr.nazwa2 as nazwa2,
            			   nazwa3 as nazwa3,
            			   kod as kod,
            			   coalesce(miejsce,poczta) as miejsce,
            			   ulica, nr_kontr as nr
            		from ks_zaliczka zali
            	 	left join kontr_perso  kope on coalesce(zali.id_kontr_perso,0)=kope.id
            		left join kontr on kope.id_kontr=kontr.id where zali.id=:ZR03.id";
                // kp "K" means a business partner. A null id_kontr_perso is coalesced to 0 so the
                // join still runs. The left joins keep one row for the advance even when no
                // partner matches, and the name and address columns are then null.
                SqlSetCommand(s10);
                // ---------------------------------------------------------------
                SqlOpenQuery();
                // ---------------------------------------------------------------
                Kontr = (object[])ReadSelect();
            }
            else
            {
                // kp "P" or "Z" means a person, and only the first and last name joined by a space
                // is read. If either part is null, the SQL concatenation makes the whole name
                // null. Any other kp value, including '', falls through to a one-column
                // placeholder row holding an empty string.
                if (KoPe[0] == "P" || KoPe[0] == "Z")
                {
                    // ---------------------------------------------------------------
                    // 0.0@ """ 
                    //             			select prac.imie||' '||prac.nazwisko  as prnazw
                    //             			from ks_zaliczka zali
                    //             		 	left join kontr_perso  kope on (zali.id_kontr_perso=kope.id )
                    //             			left join ka_perso prac on (kope.id_perso=prac.id) where zali.id=:ZR03.id
                    //             			"""
                    // ---------------------------------------------------------------
                    s10 = @"
            			select prac.imie||' '||prac.nazwisko  as prnazw
            			from ks_zaliczka zali
            		 	left join kontr_perso  kope on (zali.id_kontr_perso=kope.id )
            			left join ka_perso prac on (kope.id_perso=prac.id) where zali.id=:ZR03.id
            			";
                    // Both joins are left joins, so a matching advance still yields one row here
                    // even when no person is linked.
                    SqlSetCommand(s10);
                    // ---------------------------------------------------------------
                    SqlOpenQuery();
                    // ---------------------------------------------------------------
                    Kontr = (object[])ReadSelect();
                }
                else
                {
                    // ---------------------------------------------------------------
                    // 0.0@ """ select ''::varchar as prenazw """
                    // ---------------------------------------------------------------
                    SqlSetCommand(@" select ''::varchar as prenazw ");
                    // ---------------------------------------------------------------
                    SqlOpenQuery();
                    // ---------------------------------------------------------------
                    Kontr = (object[])ReadSelect();
                }
            }
            // ---------------------------------------------------------------
            // 0.0@ """ 
            //             select kope.kp 							     as kp,
            //             	coalesce(kont.nip,prac.nip)					as nip,
            //             	poz.lpfak									as lp,
            //             	poz.nr_dowodu								as nr_faktury,
            //             	poz.kwota									as kwota,
            //             	to_char(poz.d_dowodu,'dd.mm.yyyy'::text)		as d_dowodu,
            //             	coalesce(poz.kwotaw,0)						as kwotaw
            //             from v_rozliczenie_zaliczki poz
            //             left join kontr_perso  kope on (poz.id_kontr_perso=kope.id)
            //             left join kontr kont on (kope.id_kontr=kont.id)
            //             left join ka_perso prac on kope.id_perso = prac.id
            //             where poz.id_ks_zaliczka=:ZR03.id
            //             	"""
            // ---------------------------------------------------------------
            s0 = @"
            select kope.kp 							     as kp,
            	coalesce(kont.nip,prac.nip)					as nip,
            	poz.lpfak									as lp,
            	poz.nr_dowodu								as nr_faktury,
            	poz.kwota									as kwota,
            	to_char(poz.d_dowodu,'dd.mm.yyyy'::text)		as d_dowodu,
            	coalesce(poz.kwotaw,0)						as kwotaw
            from v_rozliczenie_zaliczki poz
            left join kontr_perso  kope on (poz.id_kontr_perso=kope.id)
            left join kontr kont on (kope.id_kontr=kont.id)
            left join ka_perso prac on kope.id_perso = prac.id
            where poz.id_ks_zaliczka=:ZR03.id
            	";
            // One row per settling document of this advance. nip is taken from the partner when
            // there is one, otherwise from the person. kwotaw defaults to 0, but kwota is not
            // coalesced and can be null. This query is opened but not read inside A90.
            SqlSetCommand(s0);
            // ---------------------------------------------------------------
            SqlOpenQuery();
        }
    }
}
