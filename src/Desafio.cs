using System.Collections;

/// <summary>
/// One challenge: reaching Cantidad captures ("Capturar") or victories ("Victoria") gives Puntos.
/// Id 0 marks an empty slot.
/// </summary>
public class Desafio
{
	public int Id;
	public string Tipo;
	public int Cantidad;
	public string Titulo;
	public int Puntos;

	/// <summary>The challenge of that id, from its entry in the data.</summary>
	public static Desafio DeDatos(int id, Hashtable datos)
	{
		Desafio desafio = new Desafio();
		desafio.Id = id;
		desafio.Tipo = (string)datos["Tipo"];
		desafio.Cantidad = (int)datos["Cantidad"];
		desafio.Titulo = (string)datos["Titulo"];
		desafio.Puntos = (int)datos["Puntos"];
		return desafio;
	}
}
