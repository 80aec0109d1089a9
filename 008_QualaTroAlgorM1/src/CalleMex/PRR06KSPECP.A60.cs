/*
 * Paints a block of fixed Polish field captions onto a panel by way of one method that sets a font
 * and two colours and then draws each label at a hard-coded position.
 */
using Microsoft.CSharp;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CalleMex
{
  public partial class PRR06KSPECP : AlgorBase
  {
    /// <summary>
    /// The font and both colour strings are assigned before the draw calls that read them. Each
    /// call names the font by the string "font1" and passes a colour as "R;G;B" text. color1 is
    /// black, and color2 (0;0;250) is used only for "Biuro:". The labels sit in columns at x = 5,
    /// 200, 373, 565 and 921. Rows mostly step 20 pixels down from y = 40. The x = 565 column steps
    /// 22 instead (40, 62 … 172), and the x = 373 column jumps 30, from 100 to 130.
    /// </summary>
    public void A60() { font1 = Tabl("Tahoma", 9, 1); color1 = "0;0;0"; color2 = "0;0;250"; DrawStringPanel(panel_paint,"Data potw:","font1",color1,5,40,0,0); DrawStringPanel(panel_paint,"Zlecenie:","font1",color1,200,40,0,0); DrawStringPanel(panel_paint,"Wasz numer:","font1",color1,5,60,0,0); DrawStringPanel(panel_paint,"Wasza data:","font1",color1,5,80,0,0); DrawStringPanel(panel_paint,"Nr rys.:","font1",color1,5,100,0,0); DrawStringPanel(panel_paint,"Projekt:","font1",color1,5,120,0,0); DrawStringPanel(panel_paint,"Opis:","font1",color1,5,140,0,0); DrawStringPanel(panel_paint,"Z paletami:","font1",color1,373,40,0,0); DrawStringPanel(panel_paint,"Z uchwytami:","font1",color1,373,60,0,0); DrawStringPanel(panel_paint,"Z transportem:","font1",color1,373,80,0,0); DrawStringPanel(panel_paint,"Z koszt. pobr.:","font1",color1,373,100,0,0); DrawStringPanel(panel_paint,"Sposób płatności","font1",color1,373,130,0,0); DrawStringPanel(panel_paint,"Zwolnienie do wys.:","font1",color1,373,150,0,0); DrawStringPanel(panel_paint,"Ulica:","font1",color1,565,40,0,0); DrawStringPanel(panel_paint,"Kod:","font1",color1,565,62,0,0); DrawStringPanel(panel_paint,"Miejscow:","font1",color1,565,84,0,0); DrawStringPanel(panel_paint,"Kraj:","font1",color1,565,106,0,0); DrawStringPanel(panel_paint,"Kontakt:","font1",color1,565,128,0,0); DrawStringPanel(panel_paint,"Telefon:","font1",color1,565,150,0,0); DrawStringPanel(panel_paint,"Biuro:","font1",color2,565,172,0,0); DrawStringPanel(panel_paint,"Wysyłka kurier:","font1",color1,921,40,0,0); DrawStringPanel(panel_paint,"Odbiór własny:","font1",color1,921,60,0,0); DrawStringPanel(panel_paint,"Nasz do klienta:","font1",color1,921,80,0,0); DrawStringPanel(panel_paint,"Opis trans.:","font1",color1,921,100,0,0); DrawStringPanel(panel_paint,"Wlicz w cenę:","font1",color1,921,120,0,0); DrawStringPanel(panel_paint,"Ilość km:","font1",color1,921,140,0,0); DrawStringPanel(panel_paint,"Cena:","font1",color1,921,160,0,0);}
  }
}
