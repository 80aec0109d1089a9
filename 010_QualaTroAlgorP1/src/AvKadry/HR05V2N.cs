/*
 * A09 reads the skr_norma and d_skr_norma fields into the shared array T.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.AvKadry 
{ 
public class HR05V2N : AlgorBase 
{ 
	public void A09()
	{
		T = (object[])ReadField("skr_norma", "d_skr_norma");
	}

} 
} 
