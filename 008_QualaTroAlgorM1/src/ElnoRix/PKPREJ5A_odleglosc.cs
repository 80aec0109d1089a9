/*
 * Stores distance times rate in wartosc, rounded to 2 places; for example, 12.5 × 0.8 gives 10.00.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro;

namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPREJ5A_odleglosc : AlgorBase
{	public void A03()
	{	T = (object[])ReadField("odleglosc","stawka"); //¶1odległość,¶2stawka
		SaveField("wartosc",(Round(T[0]*T[1],2)));
	}
}}
