/*
 * Exposes eighteen engine-held values as dynamic properties of AlgorBase, so algorithm code can
 * read and write them like fields. Every getter passes a fixed string key to
 * algorEngine.GetVariable, and every setter passes the same key with the new value to
 * algorEngine.SetVariable. No value is kept in the class itself, so the engine holds the only
 * shared state and a read returns whatever the engine has for that key.
 */
using QualaTro;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Because the type is dynamic, member access and conversions on the returned value are
		/// resolved at run time, so a type mismatch appears as a runtime binder error rather than a
		/// compile error.
		/// </summary>
		public dynamic s_c
		{
			get {
				// The key literal must match the one used in the setter below, or the getter and
				// setter would read and write separate engine entries.
				return algorEngine.GetVariable(
				"s_c"
				                              );
			}
			set {
				algorEngine.SetVariable(
					"s_c",
					          value);
			}
		}
		

		public dynamic s_combo
		{
			get {
				return algorEngine.GetVariable(
					"s_combo"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_combo",
					          value);
			}
		}
		

		public dynamic s_dekret
		{
			get {
				return algorEngine.GetVariable(
					"s_dekret"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_dekret",
					          value);
			}
		}
		

		public dynamic s_delete
		{
			get {
				return algorEngine.GetVariable(
					"s_delete"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_delete",
					          value);
			}
		}
		

		public dynamic s_dok
		{
			get {
				return algorEngine.GetVariable(
					"s_dok"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_dok",
					          value);
			}
		}
		

		public dynamic s_velsavik
		{
			get {
				return algorEngine.GetVariable(
					"s_velsavik"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_velsavik",
					          value);
			}
		}
		

		public dynamic s_fak
		{
			get {
				return algorEngine.GetVariable(
					"s_fak"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_fak",
					          value);
			}
		}
		

		public dynamic s_fz
		{
			get {
				return algorEngine.GetVariable(
					"s_fz"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_fz",
					          value);
			}
		}
		

		/// <summary>
		/// Keys are matched as exact strings, so s_g, s_g1 and s_g2 are three separate engine
		/// entries despite the shared prefix.
		/// </summary>
		public dynamic s_g
		{
			get {
				return algorEngine.GetVariable(
					"s_g"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_g",
					          value);
			}
		}
		

		public dynamic s_g1
		{
			get {
				return algorEngine.GetVariable(
					"s_g1"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_g1",
					          value);
			}
		}
		

		public dynamic s_g2
		{
			get {
				return algorEngine.GetVariable(
					"s_g2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_g2",
					          value);
			}
		}
		

		/// <summary>
		/// Renaming this property without changing its key keeps the same engine entry, because the
		/// literal and not the property name decides which variable is used.
		/// </summary>
		public dynamic s_godz_pos2
		{
			get {
				return algorEngine.GetVariable(
					"s_godz_pos2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godz_pos2",
					          value);
			}
		}
		

		public dynamic s_godz_posn2
		{
			get {
				return algorEngine.GetVariable(
					"s_godz_posn2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godz_posn2",
					          value);
			}
		}
		

		public dynamic s_godz_wynagr2
		{
			get {
				return algorEngine.GetVariable(
					"s_godz_wynagr2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godz_wynagr2",
					          value);
			}
		}
		

		public dynamic s_godz1
		{
			get {
				return algorEngine.GetVariable(
					"s_godz1"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godz1",
					          value);
			}
		}
		

		public dynamic s_godz2
		{
			get {
				return algorEngine.GetVariable(
					"s_godz2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godz2",
					          value);
			}
		}
		

		public dynamic s_godzf_inn2
		{
			get {
				return algorEngine.GetVariable(
					"s_godzf_inn2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godzf_inn2",
					          value);
			}
		}
		

		public dynamic s_godzf_pos2
		{
			get {
				return algorEngine.GetVariable(
					"s_godzf_pos2"
				);
			}
			set {
				algorEngine.SetVariable(
					"s_godzf_pos2",
					          value);
			}
		}
		
	}
}
