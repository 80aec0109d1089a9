// yes / no, which report scripts of this part write bare for the separator argument of Rtf
// (e.g. Rtf("p04", "", Fonts.Arial8, Alignment.Left, yes, ...)); the project imports them with a
// global using static.
namespace QualaTro.Algor
{
    public static class TakNie
    {
        public const bool yes = true;
        public const bool no = false;
    }
}
