/*
 * Checks start and end time fields before a record is accepted. A02 reads g_od and g_do and marks
 * the result invalid when either time is malformed. A03 reads d_g_od, d_g_do and the g_dyzur hour
 * count, then has the database compare the two times and shows messages. Both methods reuse the
 * shared TG field.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;
using System.Linq;

namespace QualaTro.Algor.P1.IxbeNia
{
   public class HR05BZC_d_g_od : AlgorBase
   {
       public void A02()
       {
           this.TG = (object)this.ReadFieldToString(new string[2]
           {
"g_od",
"g_do"
           });
           this.g1 = this.ToString(this.TG[0]);
           this.g2 = this.ToString(this.TG[1]);
           // Empty values pass, and result is only ever set to false here.
           if (!this.IsEmpty(this.g1) && !this.ValidateTime(this.g1))
               this.result = false;
           if (!this.IsEmpty(this.g2) && !this.ValidateTime(this.g2))
               this.result = false;
       }

       public void A03()
       {
           this.TG = (object)this.ReadFieldToString(new string[2]
           {
"d_g_od",
"d_g_do"
           });
           this.T1 = (object)(object[])this.ReadField(new string[1]
           {
"g_dyzur"
           });
           // A missing hour count becomes 0, so the mismatch check at the end is skipped.
           this.T1[0] = this.Coalesce(this.T1[0], 0);
           if (!this.IsEmpty(this.TG[0]) && !this.IsEmpty(this.TG[1]))
           {
               // Columns are: start later than end, the hour count differs from the span, and the
               // span as hours plus minutes times 0.01 (08:00 to 16:30 gives 8.30).
               this.SqlSetCommand(" select  :czas1::time>:czas2::time,coalesce(:dyz,0)<>coalesce(extract(hour from :czas2::time-:czas1::time)+extract(minute from :czas2::time-:czas1::time)*0.01,0),coalesce(extract(hour from :czas2::time-:czas1::time)+extract(minute from :czas2::time-:czas1::time)*0.01,0)", 0);
               this.SqlAddParameterT<string>("czas1", this.TG[0]);
               this.SqlAddParameterT<string>("czas2", this.TG[1]);
               this.SqlAddParameterT<decimal>("dyz", this.T1[0]);
               this.SqlOpenQuery(0, (string)null);
               this.TT = (object)(object[])this.ReadSelect(0);
               if (this.TT[0])
                   this.ShowM("Godzin rozpoczęcia jest większa niż zakończenia", "Komunikat", 0, 3);
               if (this.T1[0] != 0 && !this.IsEmpty(this.TG[0]) && this.TT[1])
               {
                   this.ShowM("Ilość godzin dyżuru i czas się niezgadzają \nCzas z  godzin=" + this.ToString(this.TT[2]), "Komunikat", 0, 3);
               }
           }
       }
   }
}
