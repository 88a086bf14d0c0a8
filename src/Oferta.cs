/// <summary>
/// An offer: three steps (open two addresses, sign in to Facebook) that give its reward when all are done.
/// </summary>
public class Oferta
{
	/// <summary>The steps still to do.</summary>
	public bool[] Activas = { true, true, true };
	/// <summary>The addresses of the three steps.</summary>
	public string[] Url = new string[3];
	/// <summary>The diamonds it gives.</summary>
	public int Premio;

	/// <summary>True while a step is still to do.</summary>
	public bool OfertaBloqueada()
	{
		return Activas[0] || Activas[1] || Activas[2];
	}
}
