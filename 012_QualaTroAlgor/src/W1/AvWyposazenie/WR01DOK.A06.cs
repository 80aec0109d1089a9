/*
 * Checks whether the current document may be edited, and on refusal shows a message and sets
 * result to false.
 */
namespace QualaTro.Algor.W1.AvWyposazenie
{
public partial class WR01DOK : AlgorBase
{
/// <summary>
/// Only for idfirm WPK does a true archive-month check block editing. Otherwise a document with
/// non-empty id_wp_dokumenty is refused, and one flagged b_auto_lu (null counts as false) is
/// refused if any wp_dokumenty row references its id.
/// </summary>
public void A06() { T1 = ReadField("rok_kal","mc_kal"); SqlSetCommand(" select public.rmkal_archiw_dop('W1'::text,:r::smallint,:m::smallint,0:: smallint,current_user::character varying) "); SqlAddParameterT<short>("r", T1[0]); SqlAddParameterT<short>("m", T1[1]); SqlOpenQuery(); T = ReadSelect(); if (idfirm== "WPK" && T[0]) { ShowM("Rok mc z miesiąca archiwalnego", "Komunikat", 0, 3); result = false; } else { r = rok; m = mc; TRm = ReadField("rok","mc","b_auto_lu", "id_wp_dokumenty","id"); if (!IsEmpty(TRm[3])) { ShowM("Dokument automatycznej likwidacji nie można poprawiać!", "Wyposażenie", 0, 2); result = false; } else { if (Coalesce(TRm[2], false)) { SqlSetCommand(" SELECT exists (SELECT 1 from wp_dokumenty WHERE id_wp_dokumenty=:id )"); SqlAddParameterT<long>("id", TRm[4]); SqlOpenQuery(); T = ReadSelect(); if (T[0]) { ShowM("Po automatycznej likwidacji nie można poprawiać!", "Wyposażenie", 0, 2); result = false; } } } } }
}
}
