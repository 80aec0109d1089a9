/*
 * Holds a single action, A01, which refreshes the PN01SPOZ grid and has no other behaviour or
 * shared state.
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using CSharpArgumentInfo = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo;
using CSharpArgumentInfoFlags = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags;

using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix { 
	public class PN01SPOZ:AlgorBase { 
		
		public void A01()
		{
			GridRefresh("PN01SPOZ");
		}
		
	}
}
