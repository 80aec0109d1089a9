/*
 * A10 sends the PRR06KSPEC panel's ids to kraty.palety_ocynkownia, then the current row id to
 * kraty.palety_ciezar, then reloads that panel's grid and counters.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06KSPECPAL : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRR06KSPECPAL");
        }

        public void A10()
        {
            T0 = (object[])ReadField(new string[] { "id" });
            T = (object[])ReadFieldPanel(new String[] { "PRR06KSPEC", "id_kr_wysylki" });
            T1  = (object[])ReadFieldPanel(new String[] { "PRR06KSPEC", "id" });
            // The panel's id binds to :id_kr_wysylki_kontr and its id_kr_wysylki to
            // :id_kr_wysylki; the last two arguments are fixed.
            SqlSetCommand(" SELECT kraty.palety_ocynkownia('waga_zmiana_palet'::text,:id_kr_wysylki_kontr::bigint, :id_kr_wysylki::bigint,''::text,0::int) ");
            SqlAddParameter("id_kr_wysylki", T[0]);
            SqlAddParameter("id_kr_wysylki_kontr", T1[0]);
            SqlOpenDml();
            SqlSetCommand(" SELECT kraty.palety_ciezar(:_id::bigint) ");
            SqlAddParameter("_id", T0[0]);
            SqlOpenDml();
            // Runs after both statements, so the reload shows their results.
            GridRefresh("PRR06KSPEC");
            RefreshCounters("PRR06KSPEC");

        }
    }
}
