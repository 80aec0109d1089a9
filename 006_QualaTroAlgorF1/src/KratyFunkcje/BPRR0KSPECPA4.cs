/*
 * Sends the specification rows of one shipment client to the database function kraty.palety_klient
 * and refreshes the dependent grids. The ids are gathered as one comma-joined string. Only when
 * that string is nonempty does the insert run and the ids now on pallets get looked up. Those ids
 * are then removed from PRR06KSPECP unless a find filter is active.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR0KSPECPA4 : AlgorBase
    {

        public void A00()
        {

            c = ",";

            //////////////////////////  Dataset  /////////////////////////////
            nameT = Tabl();
            T = ReadField("id", "id_kr_wysylki", "id_kontr_perso");
            // T1[0] is passed as the shipment-client id and T1[1] keys the parent grids.
            T1 = ReadFieldMaster("id", "id_kr_wysylki", "id_kontr_perso");


            SqlSetCommand(" SELECT comma_concat(id::text) FROM kraty.wysylki_palety_spec_klient WHERE id_kr_wysylki=:_id_wysylki AND id_kontr_perso=:id_kontr_perso ");
            SqlAddParameterT<long>("_id_wysylki", T[1]);
            SqlAddParameterT<long>("id_kontr_perso", T[2]);
            SqlOpenQuery();
            T2 = ReadSelect();

            st = ToString(T2[0]);

            if ((!IsEmpty(st)))
            {
                SqlSetCommand(@" SELECT kraty.palety_klient('insert'::text,:id_kr_wysylki_kontr::bigint, :id_kr_paczki::text,null::bigint) ");
                SqlAddParameter("id_kr_wysylki_kontr", T1[0]);
                SqlAddParameter("id_kr_paczki", st);
                SqlOpenDml();

            }

            GridRefresh("PRR06K", T1[1]);
            GridRefresh("PRR06KCD", T1[1]);
            GridRefresh("PRR06KSPEC", T1[0]);


            GridRefresh("PRR06KPOZ");

            if (!(IsEmpty(st)))
            {
                // coalesce yields '0' when nothing matches, so nameT then holds a single "0" entry
                // rather than being empty.
                ss = "\r\n            \t\t\tSELECT coalesce(comma_concat(s.id_kr_paczki::text),'0')\r\n            \t\t\tFROM kraty.wysylki_palety_spec s\r\n            \t\t\tLEFT JOIN kraty.kr_wysylki_palety p ON p.id=s.id_kr_wysylki_palety\r\n            \t\t\tWHERE p.id_kr_wysylki_kontr=:id_kr_wysylki_kontr AND s.id_kr_paczki = ANY(string_to_array(:id_kr_paczki::text, ',')::bigint[])";
                SqlSetCommand(ss);
                SqlAddParameter("id_kr_wysylki_kontr", T1[0]);
                SqlAddParameter("id_kr_paczki", st);
                SqlOpenQuery();
                IDY = ReadSelect();



                nameT = SplitToTabl(IDY[0], c);
            }


            // An active find filter reruns the search instead of deleting rows directly.
            if (!IsEmpty(GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find")))
            { RunAlgor("PRR06KSPECP_find", 5); }
            else
            { GridDeleteRek("PRR06KSPECP", nameT); }

            GridRefresh("PRR06KSPECP1");

            RefreshCounters("PRR06KSPEC");
            PanelFocus("PRR06KSPECP");

        }
    }
}
