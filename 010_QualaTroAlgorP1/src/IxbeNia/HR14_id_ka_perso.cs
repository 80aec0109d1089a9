/*
 * Fills a person's form fields from the database. It reads the current field values and loads the
 * person's first and last name from ka_perso, setting the workplace only when that field is unset.
 * It then finds the newest ka_umowa contract of the given contract type for that person. When the
 * ZUS code field is empty, it copies that contract's code, variant, contribution flags and related
 * values into the form.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR14_id_ka_perso : AlgorBase
    {
        public void A03()
        {
            // T keeps the listed order: T[0] is the person id, T[2] the contract type and T[3] the
            // ZUS code, and the steps below rely on those positions.
            T = ReadField(new string[] { "id_ka_perso", "id_ka_miejsce_prac", "rodzaj_um", "id_ka_zus_kod_poz", "zus_wariant", "emer_p", "emer_z", "rent_p", "rent_z", "chor_p", "wypadz", "zdrow", "fp", "fgsp" });

            SqlSetCommand(@" SELECT imie, nazwisko, id_ka_miejsce_prac FROM ka_perso WHERE id = :id_u ");
            SqlAddParameterT<long>("id_u", T[0]);
            SqlOpenQuery(0);
            TId = ReadSelect(0);
            SaveField("imie", TId[0], "nazwisko", TId[1]);
            // The workplace from ka_perso is only a default, so a workplace already in the field
            // is kept.
            if (IsEmpty(T[1])) SaveField("id_ka_miejsce_prac", TId[2]);

            // max over a text array compares element by element, so the row whose d_od text sorts
            // highest wins and later elements only break ties. Booleans travel as '0'/'1' text and
            // the CASE expressions turn them back. The arrays are 1-based and kod[1], the d_od
            // value, is not returned.
            s1 = @"	SELECT  kod[2],
            			   kod[3],
            			   case when kod[4]='0' then false else true end,
            			   case when kod[5]='0' then false else true end,
            			   case when kod[6]='0' then false else true end,
            			   case when kod[7]='0' then false else true end,
            			   case when kod[8]='0' then false else true end,
            			   case when kod[9]='0' then false else true end,
            			   case when kod[10]='0' then false else true end,
            			   case when kod[11]='0' then false else true end,
            			   case when kod[12]='0' then false else true end,
            			   kod[13],
            			   case when kod[14]='0' then false else true end,
            			   kod[15]
            		FROM (
            		select id_ka_perso, max(ARRAY[d_od::text,id_ka_zus_kod_poz::text,zus_wariant::text,emer_p::integer::text,emer_z::integer::text,rent_p::integer::text,rent_z::integer::text,chor_p::integer::text,wypadz::integer::text,zdrow::integer::text,fp::integer::text,fgsp::integer::text,tresc::text,pelne_skladki::integer::text,drugie_miej_pracy::text]) as kod
            			   	from ka_umowa
            			   	where rodzaj_um = :_rodzaj_um and id_ka_perso = :_id_perso
            				group by id_ka_perso  ) a
            			";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_perso", T[0]);
            SqlAddParameter("_rodzaj_um", T[2]);
            SqlOpenQuery(0);
            // umowa[0] to umowa[13] hold kod[2] to kod[15] in the same order.
            object[] umowa = ReadSelect(0);
            if (IsSelect)
            {
                // All fourteen values are copied only when the ZUS code field is empty, so an
                // entered code also leaves every other contract field unchanged.
                if (IsEmpty(T[3])) SaveField("id_ka_zus_kod_poz", umowa[0], "zus_wariant", umowa[1], "emer_p", umowa[2], "emer_z", umowa[3], "rent_p", umowa[4], "rent_z", umowa[5], "chor_p", umowa[6], "wypadz", umowa[7],
                    "zdrow", umowa[8], "fp", umowa[9], "fgsp", umowa[10], "tresc", umowa[11], "pelne_skladki", umowa[12], "drugie_miej_pracy", umowa[13]);
            }
        }
    }
}
