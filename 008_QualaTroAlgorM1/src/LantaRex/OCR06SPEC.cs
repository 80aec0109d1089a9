/*
 * Shows the summed kilograms for the current hanging record beside a "WAGA:" label, toggles
 * BOC_PACZKA by package id, and copies hanging remarks between panels; A00 sets the fonts, colors
 * and mask A03 draws with.
 */
namespace       QualaTro.Algor.M1.LantaRex
{

    public class OCR06SPEC : AlgorBase
    {

public void A00()
{
   font = Tabl("Verdana",12,0);
   font1 = Tabl("Verdana",12,0);
   color = "64;0;64";
   color1 = "0;32;128";
   maska = "####### ### ##0.0000;-####### ### ##0.00;0.00";
   DrawString("WAGA:","font",color1,450,1);
}

public void A01()                         //--   wszystko   ------------------------------
{
   T = ReadField("id_kr_paczki");
   // An empty package id hides the button; any value shows it.
   if(IsEmpty(T[0])) HideButton("BOC_PACZKA",true);   else HideButton("BOC_PACZKA",false);
   A34();
   A03();
}

public void A03()                         //--   podwieszanie   ------------------------------
{
   T = ReadField("id_kr_paczki","id_oc_podwieszanie");
   if(IsEmpty(T[0])) HideButton("BOC_PACZKA",true);  else HideButton("BOC_PACZKA",false);
   // coalesce returns 0 when no spec rows match, so a number is always drawn.
   SqlSetCommand(" SELECT coalesce(sum(ilosc_kg),0) FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :_id_oc_podwieszanie ");
   SqlAddParameterT<long>("_id_oc_podwieszanie",T[1]);
   SqlOpenQuery();
   TM = ReadSelect();
   // Drawn at x 510, right of the label at 450.
   DrawString(Format(TM[0],maska),"font1",color,510,1);
   A34();
}

public void A34()                         //--   uwagi_podwieszanie   ------------------------------
{
   TT = ReadFieldPanel("OCR03SPEC2","uwagi_podwieszanie");
   // Copies the remarks into T00; the refresh then redraws OCR03SPEC.
   SetValue("OCR03SPEC","T00",ToString(TT[0]));
   RefreshPictureBox("OCR03SPEC");
}


    }

}
