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

	public Desafio()
	{}

	/// <summary>The challenge of that id, from its entry in the data.</summary>
	public Desafio(int id, Hashtable datos)
	{
		Id = id;
		Tipo = (string)datos["Tipo"];
		Cantidad = (int)datos["Cantidad"];
		Titulo = (string)datos["Titulo"];
		Puntos = (int)datos["Puntos"];
	}
}
