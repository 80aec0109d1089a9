/*
 * Reads the current stock document's fields, fills in a blank operator from mg_dowody, and, for an
 * existing record, runs a server-side validation whose non-empty reply is shown and clears result.
 * It then assigns a number if one is missing, and calls mg.faktura_dekretuj_anuluj for the SR01
 * panel's id, refreshing both SR01 grids when that call returns text.
 */
using System;
using System.Security.Cryptography;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01VELSAVIK : AlgorBase
    {
        public void A09()
        {
            // DOWODY  DEKRETACJA / ROZDEKRETOWANIE
            TDo = ReadField("id_mg_dowody", "opera", "id_mg_magazyny", "id", "numer", "rok", "mc"); // --[2]--SR01VELSAVIK
            // A blank operator is read from mg_dowody by the document id in TDo[0] and saved back.
            if (IsEmpty(TDo[1]))
            {
                SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id=:id_d ");
                SqlAddParameter("id_d", TDo[0]);
                SqlOpenQuery();
                TOp = ReadSelect();
                SaveField("opera", TOp[0]);
            }

            r = IsNew();
            // Validation passes record id TDo[3], warehouse TDo[2] and document TDo[0]; a failure
            // does not stop the later steps.
            if (!r)
            {
                SqlSetCommand(" SELECT mg.valid_sp_velsavik(:_id::bigint, :_id_mg::bigint, :_id_velsavik::bigint)");
                SqlAddParameterT<Int64>("_id", TDo[3]);
                SqlAddParameterT<Int64>("_id_mg", TDo[2]);
                SqlAddParameterT<Int64>("_id_velsavik", TDo[0]);
                SqlOpenQuery();
                KOM = ReadSelect();
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Sprzedaż", 0, 3);
                    result = false;
                }
            }

            // Numbering needs both ids and uses year TDo[5] and month TDo[6].
            if (IsEmpty(TDo[4])
            && !IsEmpty(TDo[0])
            && !IsEmpty(TDo[2]))
            {
                SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ");
                SqlAddParameter("id_m", TDo[2]);
                SqlAddParameter("id_d", TDo[0]);
                SqlAddParameter("r", TDo[5]);
                SqlAddParameter("m", TDo[6]);
                SqlOpenQuery();
                TNum = ReadSelect();
                SaveField("numer", TNum[0]);
            }

            TS = ReadFieldPanel("SR01", "id");
            SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)");
            SqlAddParameter("id_s", TS[0]);
            SqlOpenQuery();
            KOM = ReadSelect();
            // Grids reload only when the call returns non-empty text.
            if (KOM[0] != "")
            {
                GridRefreshMyForm("SR01", TS[0]);
                GridRefreshMyForm("SR01DEK");
            }
        }//--A09
    }//--SR01
}//--namespace
