namespace Eden.Src.AlgorEngine
{
	public static partial class DtvHelper
	{
	}
}
