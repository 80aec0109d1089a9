/*
 * A00 makes one call: GridFirstRec with the class's own name, PRO20.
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
 public class PRO20:AlgorBase
{
public void A00()
{
GridFirstRec("PRO20");
}
}
}
