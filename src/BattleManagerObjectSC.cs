/*
 * Applies messages sent to the BattleManagerObject GameObject to the player and UI: store purchase
 * results, refunds, Tapjoy points, new pets and items, currency grants and map switches. The
 * private methods are still reachable because Unity's SendMessage finds a method by its name
 * string whatever its access, and LoadUrl and RecargarSiEsZonanueva reach PurchaseSucc,
 * PurchaseError and showSimpleAlert that way, so renaming a method silently breaks its string
 * callers. Handlers that change UsersManager.Player persist it with
 * UsersManager.guardaPlayerGamePref after the change. The purchase handlers also read Estadisticas
 * fields and send them with FlurryAndroid.logEvent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleManagerObjectSC : MonoBehaviour
{
    private IEnumerator LoadUrl(string Url)
    {
        Debug.Log("LoadUrl" + Url);
        WWW www = new WWW(Url);

        yield return www;

        Debug.Log("DESPUES DE YIIELD");
        Debug.Log("www.text" + www.text);
        string[] CadenaParseada = www.text.Split("@"[0]);
        Debug.Log("CadenaParseada[0]" + CadenaParseada[0]);
        Debug.Log("CadenaParseada[1]" + CadenaParseada[1]);
        if (CadenaParseada[0] == "0")
        {
            GameObject.Find("BattleManagerObject").SendMessage("PurchaseSucc", CadenaParseada[1]);
        }
        else
        {
            GameObject.Find("BattleManagerObject").SendMessage("PurchaseError", CadenaParseada[0]);
        }
    }

    /// <summary>
    /// Gets a pet from PetsManager.DameMascota, sets its level and attack levels to
    /// JuegoManager.level_in_start, and adds it to the player. It then saves and switches to the
    /// Equip screen. From there on, the id returned by Player.addPet, not id_pet, is what the
    /// equip, library, alert and info calls receive.
    /// </summary>
    private void addPet(int id_pet)
    {
        pet petAux = PetsManager.DameMascota(id_pet);
        petAux.SetLevelAndExp(JuegoManager.level_in_start);
        petAux.setAttacksPetLevel(JuegoManager.level_in_start);
        int idPetUser = UsersManager.Player.addPet(petAux);
        EquipManager.PetEnInfo = idPetUser;
        UsersManager.guardaPlayerGamePref();
        JuegoManager.Pantalla = "Equip";
        EquipManager.DrawPetsEquip();
        EquipManager.infopet(idPetUser);
        JuegoManager.DrawBiblioteca();
        BiblioManager.PetInfoIndividual(idPetUser, false, true);
        Vector3 posi = JuegoManager.InfoPet_Position;
        // Vector3 is a struct, so only this copy gets z = 1 for the alert. The camera move below
        // still uses the unmodified InfoPet_Position.
        posi.z = 1f;
        Alert.AlertNewZoneCaptured(idPetUser, posi);
        BiblioManager.EntraDesdeEquip = true;
        JuegoManager.MoveCameraInmediate(JuegoManager.InfoPet_Position);
    }
    private void addItem(int id_item)
    {
        // Adds the object to the inventory, then shows the AlertFbPublicar prompt at the main
        // camera's x and y with z fixed at 1. The save happens after the alert is created.
        UsersManager.getPlayer().AddObject(id_item);

        Alert.AlertFbPublicar("Objeto", id_item, new Vector3(Camera.mainCamera.transform.position.x, Camera.mainCamera.transform.position.y, 1f), -1);
        UsersManager.guardaPlayerGamePref();

    }
    private void showSimpleAlert(string Texto)
    {
        Alert.showAlert(Texto);
    }
    private void AddDiamonds(int Dnr)
    {
        // Dnr is added exactly as given, so a negative value lowers Fichas. The HUD is refreshed
        // and the player saved after the change.
        UsersManager.Player.Fichas += Dnr;
        Alert.showAlert("RECEIBED DIAMONDS: " + Dnr);
        JuegoManager.ActualizarHud();
        UsersManager.guardaPlayerGamePref();
    }
    private void AddTeraCoins(int Dnr)
    {
        // Same flow as AddDiamonds, but the amount is added to Player.dinero instead of Fichas.
        UsersManager.Player.dinero += Dnr;
        Alert.showAlert("RECEIBED TERACOINS: " + Dnr);
        JuegoManager.ActualizarHud();
        UsersManager.guardaPlayerGamePref();
    }
    private void RecargarSiEsZonanueva(int Mapa)
    {
        // Records the target map and a start cell in PlayerPrefs. The integer overload of
        // Random.Range excludes its upper bound, so each stored coordinate falls in 1..14.
        PlayerPrefs.SetInt("Terapets2MapaActual", Mapa);
        PlayerPrefs.SetInt("Terapets2CeldaX", UnityEngine.Random.Range(1, 15));
        PlayerPrefs.SetInt("Terapets2CeldaY", UnityEngine.Random.Range(1, 15));

        GameObject.Find("BattleManagerObject").SendMessage("showSimpleAlert", "SWITCH TO MAP " + Mapa);
        // Objects are cleared only when a map is already assigned; before the first assignment
        // MiMapa is null and this step is skipped.
        if (AventuraManager.MiMapa != null)
        {
            AventuraManager.MiMapa.BorrarObjetos();
        }
        Mapas.RecargarSiEsZonanueva(Mapa);
        var m = Mapas.DameMapa(Mapa);
        AventuraManager.MiMapa = m;
        AventuraManager.MiMapa.PintarMapa(true);
        // The player marker is recreated at map cell (1,1), not at the random cell stored above.
        AventuraManager.PersonajePlayer = new ObjetoMapa(1, 1, "Personaje", null);
        // The tile name is built from 1 minus each map offset. For example, DesfaseX = 0 and
        // DesfaseY = 2 look up FondoTiles/Celda1_-1, and Character is moved onto that tile's
        // position.
        GameObject.Find("Character").transform.position = GameObject.Find("FondoTiles/Celda" + (1 - m.DesfaseX) + "_" + (1 - m.DesfaseY)).transform.position;
    }
    private void showAlertEsperaCompra()
    {
        Alert.showAlertEsperaCompra();
    }

    /// <summary>
    /// SendMessage entry points that pass their bytes or string unchanged to BattleManager's static
    /// loaders.
    /// </summary>
    private void LoadData(byte[] bytes)
    {
        BattleManager.LoadData(bytes);
    }

    private void LoadDataNormal(string str)
    {
        BattleManager.LoadDataNormal(str);
    }

    /// <summary>
    /// Resolves text by comparing it with PagoTeraCoins1 through PagoTeraCoins10 in order, and the
    /// first equal id sets the Fichas amount and real price. For example, text equal to
    /// PagoTeraCoins3 adds 127 and records 3.99. An id matching none leaves both at 0, but the
    /// alert, save, statistics update and analytics event still run.
    /// </summary>
    private void PurchaseSucc(string text)
    {
        Debug.Log("=====>PurchaseSucc" + text);
        int Dinero = 0;
        float DineroReal = 0;
        if (text == JuegoManager.PagoTeraCoins1)
        {
            Dinero = 33;
            DineroReal = 0.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins2)
        {
            Dinero = 67;
            DineroReal = 1.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins3)
        {
            Dinero = 127;
            DineroReal = 3.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins4)
        {
            Dinero = 209;
            DineroReal = 5.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins5)
        {
            Dinero = 341;
            DineroReal = 0.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins6)
        {
            Dinero = 699;
            DineroReal = 19.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins7)
        {
            Dinero = 1699;
            DineroReal = 49.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins8)
        {
            Dinero = 3398;
            DineroReal = 99.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins9)
        {
            Dinero = 209;
            DineroReal = 4.5f;
        }
        else if (text == JuegoManager.PagoTeraCoins10)
        {
            Dinero = 67;
            DineroReal = 0.99f;
        }
        // The credit is applied before guardaPlayerGamePref, so the saved player includes this
        // purchase.
        UsersManager.Player.Fichas += Dinero;
        Alert.HideAlertEsperaCompra();
        Alert.showAlert(IdiomaManager.GetText("PurchaseSucces") + " - " + Dinero);
        JuegoManager.ActualizarHud();
        UsersManager.guardaPlayerGamePref();
        // The parameters below are built after ActualizarCompra, so the event reports the
        // Estadisticas values as they stand after this purchase is recorded.
        Estadisticas.ActualizarCompra(DineroReal);

        Debug.Log("POR AKI 1");
        // Keys must stay distinct, because Dictionary.Add throws on a repeated key. The numbers
        // are turned into strings for the string dictionary that logEvent takes.
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("Que", text);
        articleParams.Add("Cantidad", Dinero + "");
        articleParams.Add("CantidadReal", DineroReal + "");
        articleParams.Add("Idioma", Application.systemLanguage.ToString());

        articleParams.Add("DineroGastado", Estadisticas.DineroGastado.ToString());
        articleParams.Add("NumeroVecesComprado", Estadisticas.NumeroVecesComprado.ToString());
        articleParams.Add("NumeroSesiones", Estadisticas.NumeroSesiones.ToString());
        articleParams.Add("TiempoTotal", Estadisticas.TiempoTotal.ToString());
        articleParams.Add("TiempoSesionActual", Estadisticas.DameTiempoSesionActual().ToString());
        articleParams.Add("TiempoUltimaCompra", Estadisticas.DameTiempoUltimaCompra().ToString());
        articleParams.Add("GameVersion", Estadisticas.GameVersion.ToString());
        articleParams.Add("UltimoLugar", Estadisticas.UltimoLugar);
        Debug.Log("POR AKI 2");

        FlurryAndroid.logEvent("Compra", articleParams, false);
        Debug.Log("POR AKI 3");
    }

    /// <summary>
    /// Uses the same id-to-amount table as PurchaseSucc but subtracts the amount from Fichas, so
    /// the two tables must change together. An id matching none subtracts 0 and still logs a Refund
    /// event.
    /// </summary>
    private void PurchaseRefund(string text)
    {
        Debug.Log("=====>PurchaseSucc" + text);
        int Dinero = 0;
        float DineroReal = 0;
        if (text == JuegoManager.PagoTeraCoins1)
        {
            Dinero = 33;
            DineroReal = 0.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins2)
        {
            Dinero = 67;
            DineroReal = 1.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins3)
        {
            Dinero = 127;
            DineroReal = 3.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins4)
        {
            Dinero = 209;
            DineroReal = 5.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins5)
        {
            Dinero = 341;
            DineroReal = 0.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins6)
        {
            Dinero = 699;
            DineroReal = 19.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins7)
        {
            Dinero = 1699;
            DineroReal = 49.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins8)
        {
            Dinero = 3398;
            DineroReal = 99.99f;
        }
        else if (text == JuegoManager.PagoTeraCoins9)
        {
            Dinero = 209;
            DineroReal = 4.5f;
        }
        else if (text == JuegoManager.PagoTeraCoins10)
        {
            Dinero = 67;
            DineroReal = 0.99f;
        }
        UsersManager.Player.Fichas -= Dinero;

        Alert.HideAlertEsperaCompra();
        Alert.showAlert(IdiomaManager.GetText("PurchaseSucces") + " - " + Dinero);
        // Writes Fichas directly into the HubDiamDats TextMesh rather than calling
        // JuegoManager.ActualizarHud.
        GameObject.Find("HubDiamDats").GetComponent<TextMesh>().text = "" + UsersManager.Player.Fichas;
        UsersManager.guardaPlayerGamePref();
        // Removes the purchase from Estadisticas before the event parameters read its totals.
        Estadisticas.BorrarCompra(DineroReal);

        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("Que", text);
        articleParams.Add("Cantidad", Dinero + "");
        articleParams.Add("CantidadReal", DineroReal + "");
        articleParams.Add("Idioma", Application.systemLanguage.ToString());

        articleParams.Add("DineroGastado", Estadisticas.DineroGastado.ToString());
        articleParams.Add("NumeroVecesComprado", Estadisticas.NumeroVecesComprado.ToString());
        articleParams.Add("NumeroSesiones", Estadisticas.NumeroSesiones.ToString());
        articleParams.Add("TiempoTotal", Estadisticas.TiempoTotal.ToString());
        articleParams.Add("TiempoSesionActual", Estadisticas.DameTiempoSesionActual().ToString());
        articleParams.Add("TiempoUltimaCompra", Estadisticas.DameTiempoUltimaCompra().ToString());
        articleParams.Add("GameVersion", Estadisticas.GameVersion.ToString());
        articleParams.Add("UltimoLugar", Estadisticas.UltimoLugar);
        FlurryAndroid.logEvent("Refund", articleParams, false);
    }

    private void PurchaseSuccTapJoy(int Dinero)
    {
        // Only a positive amount is spent through TapjoyAndroid and credited to Fichas in equal
        // measure. Zero or negative amounts change nothing, but the Tapjoy event is still logged
        // with that amount.
        if (Dinero > 0)
        {
            Debug.Log("=====>PurchaseSuccTapJoy" + Dinero);
            TapjoyAndroid.spendTapPoints(Dinero);
            UsersManager.Player.Fichas += Dinero;
            Alert.HideAlertEsperaCompra();
            Alert.showAlert(IdiomaManager.GetText("PurchaseSucces") + " - " + Dinero);
            JuegoManager.ActualizarHud();
            UsersManager.guardaPlayerGamePref();
        }
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("Cuanto", Dinero.ToString());
        FlurryAndroid.logEvent("Tapjoy", articleParams, false);
    }

    private void PurchaseError(string text)
    {
        // Hides the waiting alert only when an AlertasEsperaCompra object exists, so an error
        // arriving without a pending wait still shows the localized message.
        if (GameObject.Find("AlertasEsperaCompra") != null)
        {
            Alert.HideAlertEsperaCompra();
        }
        Alert.showAlert(IdiomaManager.GetText("PurchaseError"));
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("text", text);
        articleParams.Add("Idioma", Application.systemLanguage.ToString());
        FlurryAndroid.logEvent("PurchaseError", articleParams, false);



    }
    private void PurchaseCancel(string text)
    {
        // Follows the same flow as PurchaseError but shows an empty alert text and logs a
        // PurchaseCancel event.
        if (GameObject.Find("AlertasEsperaCompra") != null)
        {
            Alert.HideAlertEsperaCompra();
        }
        Alert.showAlert("");
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("text", text);
        articleParams.Add("Idioma", Application.systemLanguage.ToString());
        FlurryAndroid.logEvent("PurchaseCancel", articleParams, false);
    }

    private void LoadFriends(string text)
    {
    }
}
