/*
 * Draws a legend on a 200 by 420 picture: a black header, then five labels, each in its own
 * colour.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Dynamic;
using QualaTro.Algor.M1;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.M1.MelvaRia
{
 public class PRO18O:AlgorBase
{
public void A00()
{
PictureSize(200,420);
x=25;y=10;
font1=Tabl("Verdana",11,0);color1="0;0;0";
font=Tabl("Verdana",10,0);

DrawString("Legenda:","font1",color1,x,y-5);
y+=30;

// Each label adds 25 to y, so starting from y=40 the labels land at 40, 65, 90, 115 and 140.
color="120;176;020";DrawString("Zrobiona","font",color,x,y);y+=25;color="200;175;215";DrawString("Rozpoczęta","font",color,x,y);y+=25;color="153;184;215";DrawString("Na maszynie","font",color,x,y);y+=25;
color="255;242;000";DrawString("Czeka","font",color,x,y);y+=25;color="255;160;000";DrawString("Czeka w kolejce","font",color,x,y);y+=25;


}
}
}
