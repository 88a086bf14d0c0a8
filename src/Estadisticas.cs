using UnityEngine;
using System;

/// <summary>
/// Purchase and play statistics, kept in PlayerPrefs and sent with the analytics events. Times are in
/// seconds, of the clock.
/// </summary>
public class Estadisticas
{
	public static string GameVersion = "2.0";

	public static float DineroGastado { get { return PlayerPrefs.GetFloat("EstDineroGastado"); } }
	public static int NumeroVecesComprado { get { return PlayerPrefs.GetInt("EstVecesComprado"); } }
	public static int NumeroSesiones { get { return PlayerPrefs.GetInt("EstSesiones"); } }
	/// <summary>Since the first session began.</summary>
	public static double TiempoTotal { get { return Desde("EstPrimeraSesion"); } }
	/// <summary>The screen the player was last on.</summary>
	public static string UltimoLugar { get { return JuegoManager.Pantalla ?? ""; } }

	/// <summary>A session begins: counted, and its start (and the first one's) kept.</summary>
	public static void IniciarSesion()
	{
		PlayerPrefs.SetInt("EstSesiones", NumeroSesiones + 1);
		PlayerPrefs.SetString("EstSesionActual", DateTime.UtcNow.Ticks.ToString());
		if (!PlayerPrefs.HasKey("EstPrimeraSesion"))
			PlayerPrefs.SetString("EstPrimeraSesion", DateTime.UtcNow.Ticks.ToString());
	}

	public static double DameTiempoSesionActual()
	{
		return Desde("EstSesionActual");
	}

	/// <summary>From the purchase before the last one to the last one; -1 when there was none before it.</summary>
	public static double DameTiempoUltimaCompra()
	{
		return PlayerPrefs.GetFloat("EstTiempoUltimaCompra", -1);
	}

	public static void ActualizarCompra(float precio)
	{
		PlayerPrefs.SetFloat("EstDineroGastado", DineroGastado + precio);
		PlayerPrefs.SetInt("EstVecesComprado", NumeroVecesComprado + 1);
		PlayerPrefs.SetFloat("EstTiempoUltimaCompra", PlayerPrefs.HasKey("EstUltimaCompra") ? (float)Desde("EstUltimaCompra") : -1);
		PlayerPrefs.SetString("EstUltimaCompra", DateTime.UtcNow.Ticks.ToString());
	}

	/// <summary>A refunded purchase no longer counts.</summary>
	public static void BorrarCompra(float precio)
	{
		PlayerPrefs.SetFloat("EstDineroGastado", DineroGastado - precio);
		PlayerPrefs.SetInt("EstVecesComprado", NumeroVecesComprado - 1);
	}

	static double Desde(string clave)
	{
		return Math.Round(TimeSpan.FromTicks(DateTime.UtcNow.Ticks - long.Parse(PlayerPrefs.GetString(clave, DateTime.UtcNow.Ticks.ToString()))).TotalSeconds);
	}
}
