/*
 * Maps a block of engine variables onto dynamic properties of AlgorBase so other code can use them
 * like ordinary members. Each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable, passing a string literal equal to the property name. The partial class
 * therefore stores no values itself, and every read or write goes through algorEngine at the
 * moment of access.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The property type is dynamic, so the compiler checks no member access or conversion on
		/// what the engine returns, and mistakes surface only at run time.
		/// </summary>
		public dynamic kontr
		{
			get => algorEngine.GetVariable("kontr");
			set => algorEngine.SetVariable("kontr", value);
		}

		/// <summary>
		/// Kontr, kontr and KONTR pass strings that differ only by case, so keep each literal
		/// matching its own property name when editing.
		/// </summary>
		public dynamic Kontr
		{
			get => algorEngine.GetVariable("Kontr");
			set => algorEngine.SetVariable("Kontr", value);
		}

		public dynamic KONTR
		{
			get => algorEngine.GetVariable("KONTR");
			set => algorEngine.SetVariable("KONTR", value); 
		}

		public dynamic kontr_new
		{
			get => algorEngine.GetVariable("kontr_new");
			set => algorEngine.SetVariable("kontr_new", value);
		}

		public dynamic kontr_old
		{
			get => algorEngine.GetVariable("kontr_old");
			set => algorEngine.SetVariable("kontr_old", value);
		}

		public dynamic kontrah
		{
			get => algorEngine.GetVariable("kontrah");
			set => algorEngine.SetVariable("kontrah", value);
		}

		public dynamic kontrahent
		{
			get => algorEngine.GetVariable("kontrahent");
			set => algorEngine.SetVariable("kontrahent", value);
		}

		public dynamic kontrakt
		{
			get => algorEngine.GetVariable("kontrakt");
			set => algorEngine.SetVariable("kontrakt", value);
		}

		public dynamic kontrola
		{
			get => algorEngine.GetVariable("kontrola");
			set => algorEngine.SetVariable("kontrola", value);
		}

		public dynamic KONTRPERSO_id
		{
			get => algorEngine.GetVariable("KONTRPERSO_id");
			set => algorEngine.SetVariable("KONTRPERSO_id", value);
		}

		public dynamic konwal_new
		{
			get => algorEngine.GetVariable("konwal_new");
			set => algorEngine.SetVariable("konwal_new", value);
		}

		public dynamic konwal_old
		{
			get => algorEngine.GetVariable("konwal_old");
			set => algorEngine.SetVariable("konwal_old", value);
		}

		public dynamic kony
		{
			get => algorEngine.GetVariable("kony");
			set => algorEngine.SetVariable("kony", value);
		}

		public dynamic kop
		{
			get => algorEngine.GetVariable("kop");
			set => algorEngine.SetVariable("kop", value);
		}

		public dynamic kop_odc
		{
			get => algorEngine.GetVariable("kop_odc");
			set => algorEngine.SetVariable("kop_odc", value);
		}

		public dynamic KoPe
		{
			get => algorEngine.GetVariable("KoPe");
			set => algorEngine.SetVariable("KoPe", value);
		}

		public dynamic koperta
		{
			get => algorEngine.GetVariable("koperta");
			set => algorEngine.SetVariable("koperta", value);
		}

		/// <summary>
		/// Any added variable follows the same pattern: one property whose getter and setter both
		/// pass its exact name.
		/// </summary>
		public dynamic koperty
		{
			get => algorEngine.GetVariable("koperty");
			set => algorEngine.SetVariable("koperty", value);
		}
	}
}
