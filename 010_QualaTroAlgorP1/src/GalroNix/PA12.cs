/*
 * Each method checks or fills fields of the current record, and shows a message and sets result to
 * false when it refuses. A04 needs a year and month chosen in the toolstrip, A05 copies three
 * fields from the previous row, A09 needs exactly one contract kind and removes a linked pl_bparch
 * row, and A11 blocks deletion once that link is set.
 */
using System.Linq;
using QualaTro.Algor.Core;


namespace QualaTro.Algor.P1.GalroNix
{
    public class PA12 : AlgorBase
    {

        public void A04()
        {

            rk = GetToolStripValue("PA12", "PA12_rok") ;
            rm = GetToolStripValue("PA12", "PA12_mc") ;

            // A value of "." counts as nothing chosen. Both checks run, so both messages can show.
            if ((ToString(rk) == ".")) { ShowM("Przed dodaniem rekordu wybierz rok"); ;  result=false ; }

            if ((ToString(rm) == ".")) { ShowM("Przed dodaniem rekordu wybierz miesiąc"); ; result = false; }

        }



        public void A05()
        {

            // Only a row after the first has a row before it to copy from. For example, iRec 3
            // reads row 2.
            iRec = PosCP(0);

            if ((iRec > 0))
            {

               T = ReadCP(0, iRec - 1, "zlepr", "rodzaj_um", "d_wyplaty");

               SaveField("zlepr", T[0], "rodzaj_um", T[1], "d_wyplaty", T[2]);
              
            }

        }

        public void A09()
        {

            T = (object[])ReadField("id_ka_umowy", "id_ka_umowa", "id_pl_bparch", "id");

            if ((!IsEmpty(T[0]) && !IsEmpty(T[1]) )) { ShowM("Nie można wybrać jednocześnie obydwu rodzajów umów") ; result=false; }

            if ((IsEmpty(T[0]) && IsEmpty(T[1]))) { ShowM("Wybierz jeden z rodzajów umów"); ; result = false; }

            if ((!IsEmpty(T[2])))
            {
                // Deletes the pl_bparch row that pl_bparch_kor links to for the current id, then
                // clears the link field so it no longer points at the deleted row.
                SqlSetCommand(" DELETE FROM pl_bparch WHERE id=(select id_pl_bparch  from  pl_bparch_kor  where id=:_id) ");

                SqlAddParameterT<long> ("_id",T[3]);


                SqlOpenDml();

                SaveField("id_pl_bparch", NULL);

                ShowM("Dopisanie zostało skasowane");


            }


        }

        public void A11()
        {

            TB = (object[])ReadField("id_pl_bparch");

            if ((!IsEmpty(TB[0]))) { ShowM("Kasowanie zablokowane- Rekord jest już dopisany do kartoteki"); ; result = false; }

        }




    }

}
