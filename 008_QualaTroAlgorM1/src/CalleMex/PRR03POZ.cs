/*
 * Fills a lookup of package spec lines for one production list and blocks position edits on lists
 * whose status forbids them. A01 reads the list id from the panel, builds a query filtered on it
 * and sets it as the source of the "id_kr_paczki_spec" combo. A04, A06 and A11 read "status" from
 * the master record and, for insert, update and delete respectively, show a message and set result
 * to false when the status is -1, 1 or 3. Any other status leaves result unchanged.
 */
using QualaTro.Algor;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR03POZ : AlgorBase
    {
        public void A01()
        {//t:KrS->Paczki->Pozycje,r:BeforeInsert,u:Dodaje pozycje do paczki (audyt),c:PRR03,l:LOC
            GridRefresh("PRR03POZ");
            // T[0] is pasted straight into the query text, so the combo offers only spec rows
            // whose production list id equals this value.
            T = ReadFieldPanel(new string[] { "PRR03", "id" });

            // The union joins two kinds of spec rows: those tied to an order spec, labelled by
            // lpkmk and name, and those tied to an order addition, labelled by lporz, name and
            // length. For example, lporz 2, name X and length 500 give "2 X L:500". When dlugosc
            // is null, coalesce drops the " L:" part.
            sel =
                @" select * from (
			    select s.id as v, lpkmk::text||' '||z.nazwa as k, l.id as id_kr_listyproduk
		from kraty.kr_paczki_spec s join kraty.kr_paczki p on p.id = s.id_kr_paczki
		join kraty.kr_listyproduk l on l.id_kr_paczki = p.id
		join kraty.kr_zlec_spec z on z.id = s.id_kr_zlec_spec where s.id_kr_zlec_spec is not null

		union select s.id as v, d.lporz::text||' '||d.nazwa||coalesce(' L:'||d.dlugosc,'') as k, l.id as id_kr_listyproduk
		from kraty.kr_paczki_spec s join kraty.kr_paczki p on p.id = s.id_kr_paczki
	     join kraty.kr_listyproduk l on l.id_kr_paczki = p.id
		join kraty.kr_zlec_dodatki d on d.id = s.id_kr_zlec_dodatki
         ) f where id_kr_listyproduk=" + T[0] + @"
		";
            GridSetComboSelect("id_kr_paczki_spec", sel);
        }

        public void A04()
        {//t:KrS->Paczki Master->Pozycje,r:BeforeInsert,u:Do listów przesłanych na produkcję nie można dodawać pozycji,c:PRR03,l:LOC
            T = ReadFieldMaster2(new string[] { "status" });
            // Only one branch can match, because T[0] holds a single status value.
            if (T[0] == -1)
            {
                ShowM("Do list anulowanych nie można dodawać", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("Do list przesłanych na produkcję nie można dodawać", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("Do list zakończonych nie można dodawać", "Paczki");
                result = false;
            }
        }

        public void A06()
        {//t:PROD->Paczki Master->Pozycje,r:BeforeUpdate,u:W listach przesłanych na produkcje nie można poprawiać pozycji,c:PRR03,l:LOC
            // The same three statuses block updates.
            T = ReadFieldMaster2(new string[] { "status" });
            if (T[0] == -1)
            {
                ShowM("W listach anulowanych nie można poprawiać", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("W listach przesłanych na produkcję nie można poprawiać", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("W listach zakończonych nie można poprawiać", "Paczki");
                result = false;
            }
        }

        public void A11()
        {//t:PROD->Paczki Master->Pozycje,r:BeforeDelete,u:W listach przesłanych na produkcje nie można kasować pozycji,c:PRR03,l:CON
            // The same three statuses block deletes.
            T = ReadFieldMaster2(new string[] { "status" });
            if (T[0] == -1)
            {
                ShowM("List anulowanych nie można kasować", "Paczki");
                result = false;
            }
            if (T[0] == 1)
            {
                ShowM("W listach przesłanych na produkcję nie można kasować", "Paczki");
                result = false;
            }
            if (T[0] == 3)
            {
                ShowM("W listach zakończonych nie można kasować", "Paczki");
                result = false;
            }
        }
    }
}
