/*
 * Exposes a set of variables held by algorEngine as dynamic properties on AlgorBase. Each getter
 * and setter passes straight through to the engine under a fixed string key. No backing field
 * exists here, so every read fetches the engine's current value and every write goes to the
 * engine.
 */
using Newtonsoft.Json;
using System.IO.Compression;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Each key string matches its property name, and the engine is reached only through that
		/// string. Renaming the property or the key alone would point it at a different variable.
		/// </summary>
		public dynamic s_ods_zw
		{
			// Because the result is dynamic, member access and conversions on it are bound at run
			// time, so type mismatches surface then rather than at compile time.
			get { return this.algorEngine.GetVariable("s_ods_zw"); }
			// The assigned value is handed on unchanged, with no check or conversion at this
			// level.
			set { this.algorEngine.SetVariable("s_ods_zw", value); }
		}
		public dynamic s_odsw
		{
			get { return this.algorEngine.GetVariable("s_odsw"); }
			set { this.algorEngine.SetVariable("s_odsw", value); }
		}
		public dynamic s_p
		{
			get { return this.algorEngine.GetVariable("s_p"); }
			set { this.algorEngine.SetVariable("s_p", value); }
		}
		public dynamic s_pa
		{
			get { return this.algorEngine.GetVariable("s_pa"); }
			set { this.algorEngine.SetVariable("s_pa", value); }
		}
		public dynamic s_pal_war2
		{
			get { return this.algorEngine.GetVariable("s_pal_war2"); }
			set { this.algorEngine.SetVariable("s_pal_war2", value); }
		}
		public dynamic s_pal1
		{
			get { return this.algorEngine.GetVariable("s_pal1"); }
			set { this.algorEngine.SetVariable("s_pal1", value); }
		}
		public dynamic s_pal2
		{
			get { return this.algorEngine.GetVariable("s_pal2"); }
			set { this.algorEngine.SetVariable("s_pal2", value); }
		}
		public dynamic s_pal22
		{
			get { return this.algorEngine.GetVariable("s_pal22"); }
			set { this.algorEngine.SetVariable("s_pal22", value); }
		}
		public dynamic s_paldod2
		{
			get { return this.algorEngine.GetVariable("s_paldod2"); }
			set { this.algorEngine.SetVariable("s_paldod2", value); }
		}
		public dynamic s_poz
		{
			get { return this.algorEngine.GetVariable("s_poz"); }
			set { this.algorEngine.SetVariable("s_poz", value); }
		}
		public dynamic s_prz1
		{
			get { return this.algorEngine.GetVariable("s_prz1"); }
			set { this.algorEngine.SetVariable("s_prz1", value); }
		}
		public dynamic s_ranking
		{
			get { return this.algorEngine.GetVariable("s_ranking"); }
			set { this.algorEngine.SetVariable("s_ranking", value); }
		}
		public dynamic s_rozr
		{
			get { return this.algorEngine.GetVariable("s_rozr"); }
			set { this.algorEngine.SetVariable("s_rozr", value); }
		}
		public dynamic s_sprz_obl2
		{
			get { return this.algorEngine.GetVariable("s_sprz_obl2"); }
			set { this.algorEngine.SetVariable("s_sprz_obl2", value); }
		}
		public dynamic s_sprz2
		{
			get { return this.algorEngine.GetVariable("s_sprz2"); }
			set { this.algorEngine.SetVariable("s_sprz2", value); }
		}
		public dynamic s_termp
		{
			get { return this.algorEngine.GetVariable("s_termp"); }
			set { this.algorEngine.SetVariable("s_termp", value); }
		}
		/// <summary>
		/// s_upd and s_update use separate keys, so they are two distinct engine variables.
		/// </summary>
		public dynamic s_upd
		{
			get { return this.algorEngine.GetVariable("s_upd"); }
			set { this.algorEngine.SetVariable("s_upd", value); }
		}
		public dynamic s_update
		{
			get { return this.algorEngine.GetVariable("s_update"); }
			set { this.algorEngine.SetVariable("s_update", value); }
		}
	}
}
