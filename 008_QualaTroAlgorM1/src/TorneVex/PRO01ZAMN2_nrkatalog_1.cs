/*
 * Handles edits to nrkatalog_1: A01 stores the field values in TT1, then A03 rereads them into TT2
 * and compares the two, so A01 must run first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex {public class PRO01ZAMN2_nrkatalog_1 : AlgorBase { 
 public void A01() 
 { TT1=ReadField("nrkatalog_1","id_mg_magazyny","id_mg_slin");
 }
 public void A03() 
 { TT2=ReadField("nrkatalog_1","id_mg_magazyny","id_mg_slin");
 // When no item is linked yet, a changed catalog number is looked up to fill in the item fields.
 if(IsEmpty(TT2[2])) 
 { if(!Equals(TT1[0],TT2[0])) 
 { s1=@"
            			select a[1]::bigint,a[2],a[3]::bigint,a[4] from (
            				select produkcja.nr_kat_indeks(:_m::bigint,:_n::text) a
            			  ) x
            			";
 SqlSetCommand(s1); SqlAddParameterT<long>("_m",TT2[1]); SqlAddParameterT<string>("_n",TT2[0]); SqlOpenQuery(0,null); D=ReadSelect(0);
 if(!IsEmpty(D[0])) 
 { SaveField("id_mg_slin",D[0],"nazwa",D[1],"id_mg_jmiar",D[2],"producent_1",D[3]); return;
 }
 }
 }
 else 
 { if(!Equals(TT1[0],TT2[0])) 
 { SqlSetCommand(@" SELECT coalesce(indek_eto,'') FROM mg_slin WHERE id = :_id "); SqlAddParameter("_id",TT2[2]); SqlOpenQuery(0,null); TI=ReadSelect(0);
 // A linked item whose indek_eto is nonempty keeps its old catalog number.
 if(!IsEmpty(TI[0])) 
 { SaveField("nrkatalog_1",TT1[0]); return;
 }
 }
 }
 }
} 
}
