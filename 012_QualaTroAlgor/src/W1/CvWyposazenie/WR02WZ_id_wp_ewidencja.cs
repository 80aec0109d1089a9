/*
 * Fills derived fields on the current record: A03 reads the type, year, number, id_wp_ewidencja
 * and date fields. It assigns the next numer_dok for the type and year when the number is zero,
 * then sets data_do from the okres_uzytk months of the wp_ewidencja row.
 */
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WR02WZ_id_wp_ewidencja : AlgorBase
    {

#line 271 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
        public void A03()
        {

#line 272 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
            TT = ReadField2(new string[] { "id_wp_typ_dokumentu", "rok", "numer_dok", "id_wp_ewidencja", "data" }) ;


#line 346 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
            // TT[2] is numer_dok, following the order of names passed to ReadField2.
            if ((TT[2] == 0))
            {

#line 347 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
                // Takes the highest numer_dok for this type and year plus one: a maximum of 14
                // gives 15, and coalesce makes the first number 1.
                this.SqlSetCommand(" SELECT coalesce(max(numer_dok),0)+1 FROM wp_dokumenty WHERE id_wp_typ_dokumentu=:typ AND rok=:r ");
                this.SqlAddParameter("typ", TT[0]);
                this.SqlAddParameter("r", TT[1]);
                this.SqlOpenQuery();
                TNum = ReadSelect();
                this.SaveField("numer_dok", TNum[0]);


#line 789 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
            }

#line 791 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
            // A null okres_uzytk counts as zero months, so data_do equals data; 12 months adds one
            // year.
            this.SqlSetCommand(" SELECT (:dat::date+coalesce(okres_uzytk,0)*interval '1 month')::date FROM wp_ewidencja WHERE id=:idd ");
            this.SqlAddParameter("dat", TT[4]);
            this.SqlAddParameter("idd", TT[3]);
            this.SqlOpenQuery();
            TOk = ReadSelect();
            // If no row is selected, data_do is left unchanged.
            if (IsSelect)
            {

#line 794 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
                this.SaveField("data_do", TOk[0]);


#line 798 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
            }

#line 800 "CvWyposazenie\WR02WZ_id_wp_ewidencja\Final_Attributes.cs"
         }
    }
}
