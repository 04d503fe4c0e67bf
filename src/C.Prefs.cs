/// <summary>
/// Holds the string key under which the top score is saved.
/// </summary>
public class C
{
	private C()
	{
	}

	public static class Prefs
	{
		public static readonly string SCORE = "score";
	}
}
