/*
 * Three identical handlers each read two fields into the inherited array T. They hide the
 * BOC_PACZKA button when the first field is empty and the BOC_POMIARY button when the second is
 * empty, and show each button otherwise. The two checks are independent, so one button can stay
 * visible while the other is hidden.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCP03 : AlgorBase
    {
        public  void A00()
        {

            // T[0] and T[1] follow the order of the field names passed here.
            T = (Object[])ReadField(new[] {  "id_kr_paczki","id_oc_odwieszanie_spec" });
            if ((IsEmpty(T[0]))) {
                HideButton("BOC_PACZKA", true);
            } else {
                HideButton("BOC_PACZKA", false);
            }
            ;
            if ((IsEmpty(T[1]))) {
                HideButton("BOC_POMIARY", true);
                // The return only skips the show call below.
                return;
            }
            HideButton("BOC_POMIARY", false);
        }
        public  void A01()
        {

            // Same logic as A00.
            T = (Object[])ReadField(new[] {  "id_kr_paczki","id_oc_odwieszanie_spec" });
            if ((IsEmpty(T[0]))) {
                HideButton("BOC_PACZKA", true);
            } else {
                HideButton("BOC_PACZKA", false);
            }
            ;
            if ((IsEmpty(T[1]))) {
                HideButton("BOC_POMIARY", true);
                return;
            }
            HideButton("BOC_POMIARY", false);
        }
        public  void A03()
        {

            // Same logic as A00.
            T = (Object[])ReadField(new[] {  "id_kr_paczki","id_oc_odwieszanie_spec" });
            if ((IsEmpty(T[0]))) {
                HideButton("BOC_PACZKA", true);
            } else {
                HideButton("BOC_PACZKA", false);
            }
            ;
            if ((IsEmpty(T[1]))) {
                HideButton("BOC_POMIARY", true);
                return;
            }
            HideButton("BOC_POMIARY", false);
        }
    }
}
