/*
 * Creates an offer from the selected intake record once the user confirms, suggesting an offer
 * register, calling a database function, then refreshing the grids and moving to the new record.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
public class BOCR01OPU: AlgorBase
{
public void A00()
{
 T = (object)ReadField("id");
 if (!IsEmpty(T[0]))
{ 
 k = ShowM("Czy chcesz utworzyć ofertę z zaznaczonego przyjęcia ?", "Ocynkownia", 4, 1);
 if ((k == 6))
{
 // Yields 'P' when the contractor's number, as text, equals its NIP, else 'F'; with no contractor,
 // the differing coalesce defaults also give 'F'.
 r = @" 
                        SELECT case when coalesce(k.nr_kontr::text,'-1') = coalesce(k.nip, '-2') then 'P' else 'F' end
                        FROM ocynk.oc_przyjecie p
                        JOIN kontr_perso kp ON kp.id = p.id_kontr_perso 
                        LEFT JOIN kontr k ON k.id = kp.id_kontr
                        WHERE p.id = :_id_oc_przyjecie
                        ";
 SqlSetCommand(r); 
 SqlAddParameterT<long>("_id_oc_przyjecie",T[0]);
 SqlOpenQuery();
 R = (object)ReadSelect(0);
 // With no row, R falls back to Tabl("") so R[0] can still serve as the default.
 if (!IsSelect)
 R = (object)Tabl("");
 // The union adds a null row sorted first, so an empty choice exists and ends the method at the
 // next check.
 sel = @" select id as v, rejestr||' '||coalesce(nazwa,'') as k 
                             from ocynk.oc_rejestry 
                             union 
                             select null::bigint as v, null::text as k 
                             order by v nulls first
                            ";
 def = R[0];
 rej = MyInputBox("ComboBox","Wskaż rejestr ofert",def,sel); 
 if ((rej == "Cancel") || (IsEmpty(rej))) 
 return;
 SqlSetCommand(" SELECT ocynk.oc_oferta_from_pz(:_id_oc_przyjecie :: bigint, :_id_oc_rejestry :: bigint); "); 
 SqlAddParameterT<long>("_id_oc_przyjecie",T[0]);
 SqlAddParameterT<long>("_id_oc_rejestry",rej);
 SqlOpenQuery(); 
 KOM = (object)ReadSelect(0);
 // The result splits on "|": part 0 is shown as the message, part 1 is the numer sought after
 // refreshing.
 ShowM(Split(KOM[0],"|",0),"Komunikat",0);
 RefreshCounters("OCR01"); 
 GridRefresh("OCR01OP"); 
 GridRefresh("OCR01"); 
 GridRecordSeek("OCR01","numer",Split(KOM[0],"|",1));
}
}
} 
}
}
