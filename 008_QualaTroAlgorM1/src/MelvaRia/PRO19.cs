/*
 * Calls EditIsEdit with true for six named fields, then draws one title in Tahoma.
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
 public class PRO19:AlgorBase
{
public void A00()
{

EditIsEdit("kodkreskowy",true);
EditIsEdit("pracownik",true);
EditIsEdit("projekt",true);
EditIsEdit("projekt_t",true);
EditIsEdit("zamowienie",true);
EditIsEdit("zamowienie_t",true);

// 10*6 gives y=60, and font is set first because DrawString names it.
font=Tabl("Tahoma",22,1);color="78;65;135";DrawString("Obróbka cieplna","font",color,500,10*6);

}
}
}
