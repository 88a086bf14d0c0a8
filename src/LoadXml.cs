using UnityEngine;
using System.Collections;
using System.Globalization;
using System.Xml;

/// <summary>
/// Reads the game's data: Resources/&lt;name&gt;.xml, a property list whose top dict is keyed by id.
/// </summary>
public class LoadXml
{
	/// <summary>
	/// The top dict as a Hashtable: each id gives a Hashtable of its fields (dict), an ArrayList
	/// (array), a string, an int (integer), a float (real) or a bool.
	/// </summary>
	public static Hashtable LeerXML2(string nombre)
	{
		TextAsset datos = (TextAsset)Resources.Load(nombre);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(datos.text);
		return (Hashtable)Valor(doc.DocumentElement["dict"]);
	}

	static object Valor(XmlElement e)
	{
		if (e.Name == "dict")
		{
			Hashtable tabla = new Hashtable();
			XmlElement clave = null;
			foreach (XmlNode n in e.ChildNodes)
			{
				if (!(n is XmlElement hijo))
					continue;
				if (hijo.Name == "key")
					clave = hijo;
				else
					tabla[clave.InnerText] = Valor(hijo);
			}
			return tabla;
		}
		if (e.Name == "array")
		{
			ArrayList lista = new ArrayList();
			foreach (XmlNode n in e.ChildNodes)
				if (n is XmlElement hijo)
					lista.Add(Valor(hijo));
			return lista;
		}
		if (e.Name == "integer")
			return int.Parse(e.InnerText, CultureInfo.InvariantCulture);
		if (e.Name == "real")
			return float.Parse(e.InnerText, CultureInfo.InvariantCulture);
		if (e.Name == "true" || e.Name == "false")
			return e.Name == "true";
		return e.InnerText;
	}
}
