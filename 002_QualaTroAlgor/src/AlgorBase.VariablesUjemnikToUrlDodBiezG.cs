/*
 * Exposes values held by the algorEngine member as dynamic properties of AlgorBase, so algorithm
 * code can read and write them like fields. Each getter passes its own name string to GetVariable,
 * and each setter passes that same string with the assigned value to SetVariable. No property
 * keeps a copy, so a read returns whatever the engine holds at that moment.
 */
using QualaTro.Algor;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string matches the property name exactly, so renaming a property without also
		/// changing its string leaves it bound to the old engine key.
		/// </summary>
		public dynamic ujemnik
		{
			get { return algorEngine.GetVariable("ujemnik"); }
			set { algorEngine.SetVariable("ujemnik", value); }
		}

		public dynamic ulga_opis
		{
			get { return algorEngine.GetVariable("ulga_opis"); }
			set { algorEngine.SetVariable("ulga_opis", value); }
		}

		public dynamic ulica
		{
			get { return algorEngine.GetVariable("ulica"); }
			set { algorEngine.SetVariable("ulica", value); }
		}

		public dynamic ulica_kon
		{
			get { return algorEngine.GetVariable("ulica_kon"); }
			set { algorEngine.SetVariable("ulica_kon", value); }
		}

		public dynamic UM
		{
			get { return algorEngine.GetVariable("UM"); }
			set { algorEngine.SetVariable("UM", value); }
		}

		public dynamic umorz
		{
			get { return algorEngine.GetVariable("umorz"); }
			set { algorEngine.SetVariable("umorz", value); }
		}

		public dynamic umowa
		{
			get { return algorEngine.GetVariable("umowa"); }
			set { algorEngine.SetVariable("umowa", value); }
		}

		public dynamic umowy
		{
			get { return algorEngine.GetVariable("umowy"); }
			set { algorEngine.SetVariable("umowy", value); }
		}

		/// <summary>
		/// Umowy and umowy are separate C# properties because identifiers are case-sensitive, and
		/// they pass different key strings to the engine.
		/// </summary>
		public dynamic Umowy
		{
			get { return algorEngine.GetVariable("Umowy"); }
			set { algorEngine.SetVariable("Umowy", value); }
		}

		public dynamic umrok
		{
			get { return algorEngine.GetVariable("umrok"); }
			set { algorEngine.SetVariable("umrok", value); }
		}

		public dynamic umstop
		{
			get { return algorEngine.GetVariable("umstop"); }
			set { algorEngine.SetVariable("umstop", value); }
		}

		public dynamic umzlec
		{
			get { return algorEngine.GetVariable("umzlec"); }
			set { algorEngine.SetVariable("umzlec", value); }
		}

		public dynamic union_fz
		{
			get { return algorEngine.GetVariable("union_fz"); }
			set { algorEngine.SetVariable("union_fz", value); }
		}

		public dynamic upraw
		{
			get { return algorEngine.GetVariable("upraw"); }
			set { algorEngine.SetVariable("upraw", value); }
		}

		/// <summary>
		/// UPRAW likewise passes a key that differs from upraw only in case.
		/// </summary>
		public dynamic UPRAW
		{
			get { return algorEngine.GetVariable("UPRAW"); }
			set { algorEngine.SetVariable("UPRAW", value); }
		}

		public dynamic url_biez_g
		{
			get { return algorEngine.GetVariable("url_biez_g"); }
			set { algorEngine.SetVariable("url_biez_g", value); }
		}

		public dynamic url_biez_m
		{
			get { return algorEngine.GetVariable("url_biez_m"); }
			set { algorEngine.SetVariable("url_biez_m", value); }
		}

		/// <summary>
		/// Because the type is dynamic, member access and conversions on the returned value are
		/// resolved at run time, not checked at compile time.
		/// </summary>
		public dynamic url_dod_biez_g
		{
			get { return algorEngine.GetVariable("url_dod_biez_g"); }
			set { algorEngine.SetVariable("url_dod_biez_g", value); }
		}

	}
}
