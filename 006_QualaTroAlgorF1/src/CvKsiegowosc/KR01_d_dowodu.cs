/*
 * Checks a document date against the calculation year and month, and offers to move it into that
 * month. It reads the date from the current record and asks the database whether it matches. On a
 * mismatch it asks a yes/no question. If the user agrees, it saves a corrected date. For a new
 * record, it then copies the date into other date fields, as flagged on the linked sl_sd row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR01_d_dowodu: AlgorBase
    {
       public void A03()
       {
            var rok_kal=rokKal;
            var mc_kal=mcKal;
            
            // Index 0 is id_sl_sd and index 1 is d_dowodu.
            TGrid = ReadField( "id_sl_sd","d_dowodu","rok");
            d = TGrid[1];
            if (IsEmpty(TGrid[1])) return;

            // With _rok 2024, _mc 3 and dat 2024-02-15, the first column is 0. data_n comes from
            // iksys.valid_data on "20240315", and data is 2024-03-01.
            s1=@"
            		select case
            	when
            	(:_rok,:_mc)=(extract('year' from :dat::date),extract('month' from :dat::date)) then 1
            	else 0
            	end,
            	iksys.valid_data(:_rok||lpad(:_mc::text,2,'0')||lpad(extract('day' from :dat::date)::text,2,'0'))::date  as data_n,
            	(:_rok||lpad(:_mc::text,2,'0')||'01')::date  as data
            	";

            SqlSetCommand(s1);
            SqlAddParameterT<short>("_rok",rok_kal);SqlAddParameterT<short>("_mc",mc_kal);	
            SqlAddParameterT<DateTime>("dat",TGrid[1]);
            SqlOpenQuery();
            var rows=ReadSelect();
            if(rows[0]!=1)
            {
                k=ShowM("Data dokumentu niezgodna z rok-mc obliczeniowym, czy zmienić ?","Komunikat",System.Windows.Forms.MessageBoxButtons.YesNo);
                // 6 is the numeric value of DialogResult.Yes.
                if(k==6)
                {
                    // Falls back to the first day of the month when valid_data returns empty.
                    if(IsEmpty(rows[1]))
                    {
                        SaveField("d_dowodu",rows[2]);
                        d=rows[2];
                    }
                    else
                    {
                        SaveField("d_dowodu",rows[1]);
                        d=rows[1];
                    }
                }
            }
            
            r = IsNewRecord();
            
            if(r)
            {
                SqlSetCommand(" select coalesce(term_p,0),coalesce(d_vat,0),coalesce(d_sprzedazy,0) from sl_sd where id=:id_sl_sd ");
                SqlAddParameter("rok",TGrid[2]);	
                SqlAddParameter("id_sl_sd",TGrid[0]);
                SqlOpenQuery();
                T=ReadSelect();
                if(!IsSelect) return;
                // Each flag equal to 1 copies d, which may have been corrected above, into that
                // field.
                if(T[0]==1) SaveField("term_p",d);
                if(T[1]==1) SaveField("d_vat",d);
                if(T[2]==1) SaveField("d_sprzedazy",d);
            }
       }
    }
}
