/*
 * Fills the pre-battle panel held in the static AlertCombatesPartido. It removes the avatars
 * spawned by the previous call, spawns the player's avatar with its part animations stopped, sets
 * the opponent's portrait and writes the player's stats from UsersManager.Player. One loop over
 * six slot indexes then fills the left slot from the player's pets and the right side from
 * BattleManager.Player2. The right side takes one of two layouts, picked by the string
 * BattleManager.tipozona: six opponent slots for "fight" and "multiplayer", or a single pet card
 * (Player2Explore) for "explore". Every slot part is set to alpha 0, filled slots get
 * "Player1Good" queued after a WaitAnimation value that grows with position, and "ActivarPulsado"
 * is queued last on one object.
 */
using UnityEngine;

public partial class Alert : MonoBehaviour
{
    public static void RellenarAlertCombatesPartidoNuevo(string Enemigo, float Elem_R = 0, float Elem_G = 0, float Elem_B = 0, string Imagen = "", GameObject Objeto2 = null)
    {
        // Cleared before anything else; nothing in this method sets it back to true.
        Alert.PuedoPulsarBotonAlertasNuevas = false;

        // Local positions for the two right-hand containers. Fight and multiplayer use
        // posicionCentrado for Player2Fight and posicionIzquierdaExplorar for Player2Explore.
        // Explore uses posicionCentradoExplorar (14 units further along x) and
        // posicionDerechaExplorar.
        Vector3 posicionCentrado = new Vector3(1.950577f, 2.3382f, -0.2305661f);
        Vector3 posicionCentradoExplorar = new Vector3(15.950577f, 2.3382f, -0.2305661f);
        Vector3 posicionDerechaExplorar = new Vector3(2.768204f, 11.99057f, -0.2305708f);
        Vector3 posicionIzquierdaExplorar = new Vector3(16.768204f, 1.988914f, -0.2305708f);

        Debug.Log("RellenarAlertCombatesPartidoNuevo" + AlertCombatesPartido + " ENEMIGO" + Enemigo);
        DefineEnemigo("Nuevo");

        // Removes the avatar that the previous call named "Borrarme". Unity's Destroy is deferred
        // to the end of the frame, but this lookup runs before the new avatar gets the same name,
        // so it can only find the old one.
        if (AlertCombatesPartido.transform.Find("Borrarme") != null)
            GameObject.Destroy(AlertCombatesPartido.transform.Find("Borrarme").gameObject);
        // The multiplayer rival avatar is parented under Personaje2, not under the panel root, so
        // it is looked up by this longer path.
        if (AlertCombatesPartido.transform.Find("Player2Fight/Personaje2/Borrarme2") != null)
            GameObject.Destroy(AlertCombatesPartido.transform.Find("Player2Fight/Personaje2/Borrarme2").gameObject);
        // The world position of the Personaje1 placeholder is the spawn point for the player's
        // avatar.
        Vector3 posicion = AlertCombatesPartido.transform.Find("Player1/Personaje1").position;

        // Each of the eleven named parts has its Animation stopped, so the avatar shows a still
        // pose. If the spawned avatar lacks any of these children, Find returns null and the call
        // throws.
        GameObject personaje = CrearPersonaje.CargarMiPersonajeHistoria(posicion);
        personaje.transform.Find("Cara").animation.Stop();
        personaje.transform.Find("BrazoD").animation.Stop();
        personaje.transform.Find("BrazoI").animation.Stop();
        personaje.transform.Find("PieD").animation.Stop();
        personaje.transform.Find("PieI").animation.Stop();
        personaje.transform.Find("Pelo").animation.Stop();
        personaje.transform.Find("Pelo1").animation.Stop();
        personaje.transform.Find("Ropa").animation.Stop();
        personaje.transform.Find("Cejas").animation.Stop();
        personaje.transform.Find("Ojos").animation.Stop();
        personaje.transform.Find("Pupilas").animation.Stop();
        // Scaled down and renamed "Borrarme" so the next call can find and destroy it. Assigning
        // transform.parent keeps the world position, so the avatar stays at the Personaje1 spot.
        personaje.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        personaje.transform.name = "Borrarme";
        personaje.transform.parent = AlertCombatesPartido.transform;

        if (Objeto2 != null)
        {
            // The opponent portrait path is built from the first three characters of the texture
            // on Objeto2's "Malo" child plus "2". A texture named "abc7" with Enemigo "X" loads
            // "Texturas/Malos/X/abc2". Names shorter than three characters make Substring throw.
            string NomObjeto2 = Objeto2.transform.Find("Malo").renderer.material.mainTexture.name;
            string ImagenObjeto2 = NomObjeto2.Substring(0, 1) + NomObjeto2.Substring(1, 1) + NomObjeto2.Substring(2, 1) + "2";
            // Resources.Load returns null for a missing asset, and the cast then leaves the
            // material with no texture. The same holds for every Resources.Load below.
            AlertCombatesPartido.transform.Find("Player2Fight/Personaje2").renderer.material.mainTexture = (Texture2D)Resources.Load("Texturas/Malos/" + Enemigo + "/" + ImagenObjeto2);
        }
        else if (BattleManager.tipozona == "multiplayer")
        {
            Debug.Log("***ESTAMOS DENTRO DE MULTI");
            // In multiplayer the flat portrait is blanked with "trns" and a full avatar is built
            // from the rival's CadenaPersonaje instead. When Objeto2 is null and the zone is not
            // multiplayer, the portrait keeps whatever texture it already had.
            AlertCombatesPartido.transform.Find("Player2Fight/Personaje2").renderer.material.mainTexture = (Texture2D)Resources.Load("trns");

            Vector3 posicionMulti = AlertCombatesPartido.transform.Find("Player2Fight/Personaje2").position;
            GameObject personaje2 = CrearPersonaje.CargarPersonajeConCadena(posicionMulti, BattleManager.Player2.CadenaPersonaje);
            Debug.Log("***CrearPersonaje " + BattleManager.Player2.CadenaPersonaje);
            personaje2.transform.Find("Cara").animation.Stop();
            personaje2.transform.Find("BrazoD").animation.Stop();
            personaje2.transform.Find("BrazoI").animation.Stop();
            personaje2.transform.Find("PieD").animation.Stop();
            personaje2.transform.Find("PieI").animation.Stop();
            personaje2.transform.Find("Pelo").animation.Stop();
            personaje2.transform.Find("Pelo1").animation.Stop();
            personaje2.transform.Find("Ropa").animation.Stop();
            personaje2.transform.Find("Cejas").animation.Stop();
            personaje2.transform.Find("Ojos").animation.Stop();
            personaje2.transform.Find("Pupilas").animation.Stop();
            personaje2.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            personaje2.transform.name = "Borrarme2";
            // Named "Borrarme2" and placed under Personaje2, which is exactly where the cleanup at
            // the top of the method searches.
            personaje2.transform.parent = AlertCombatesPartido.transform.Find("Player2Fight/Personaje2").transform;
        }


        // Wins are shown as wins over fights, for example 12 and 20 give "12/20".
        AlertCombatesPartido.transform.Find("Player1/FondoTextos/NumeroVictorias").GetComponent<TextMesh>().text = UsersManager.Player.victorias + "/" + UsersManager.Player.combates;
        AlertCombatesPartido.transform.Find("Player1/FondoTextos/NumeroPets").GetComponent<TextMesh>().text = "" + UsersManager.Player.getnumberDistincPets();
        AlertCombatesPartido.transform.Find("Player1/FondoTextos/NumeroMonedas").GetComponent<TextMesh>().text = "" + UsersManager.Player.dinero;
        AlertCombatesPartido.transform.Find("Player1/FondoTextos/NumeroDiamantes").GetComponent<TextMesh>().text = "" + UsersManager.Player.Fichas;
        AlertCombatesPartido.transform.Find("Player1/NombreUsuario").GetComponent<TextMesh>().text = GameCenterBinding.playerAlias();
        // Counts the filled slots (id_pet not 0) before the main loop, because right-hand slot i
        // needs the player's full count. Player1 in the next loop only reaches that total after
        // the last index. Pets must have at least six entries.
        int NumPetsPlayer1 = 0;
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {
                NumPetsPlayer1++;
            }
        }

        // Running tallies used only for the final delay in fight and multiplayer. In explore,
        // Player2 is just set to 1.
        int Player1 = 0;
        int Player2 = 0;
        // Each index handles the left slot, then the right side for the current zone, then hides
        // the left slot's parts.
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {
                Player1 += 1;
                // Slot objects are numbered from 1, so index 0 maps to "Player1/Pet1".
                var Pet1 = AlertCombatesPartido.transform.Find("Player1/Pet" + (i + 1));
                //Barras de pet 1
                Vector3 escalaBarraAzul = Pet1.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                // Vector3 is a struct, so each bar's localScale is read, changed in x and written
                // back; changing the copy alone would have no effect. Only x changes, so the bar
                // shrinks along its length.
                Vector3 escalaBarraVerde = Pet1.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                Vector3 escalaBarraLila = Pet1.transform.Find("BarrasNegras/PadreLila").transform.localScale;
                float Azul = UsersManager.Player.Pets[i].CalcularPorcentajeExp();
                // PS is cast to float before dividing, so 30 PS of 120 gives 0.25 instead of
                // integer 0. A TOTAL_PS of 0 gives an infinite or NaN scale. Afinidad is taken as
                // out of 100, so 50 gives 0.5.
                float Verde = (float)UsersManager.Player.Pets[i].PS / UsersManager.Player.Pets[i].TOTAL_PS;
                float Lila = UsersManager.Player.Pets[i].Afinidad / 100f;
                escalaBarraAzul.x = Azul;
                escalaBarraVerde.x = Verde;
                escalaBarraLila.x = Lila;
                Pet1.transform.Find("BarrasNegras/PadreAzul").transform.localScale = escalaBarraAzul;
                Pet1.transform.Find("BarrasNegras/PadreVerde").transform.localScale = escalaBarraVerde;
                Pet1.transform.Find("BarrasNegras/PadreLila").transform.localScale = escalaBarraLila;

                // The face comes from "Caras/" plus the pet id and is recolored by
                // pet.CambiarColor with the pet's ColorCazado.
                Pet1.transform.Find("PetBatalla").renderer.material.mainTexture = pet.CambiarColor((Texture2D)Resources.Load("Caras/" + UsersManager.Player.Pets[i].id_pet.ToString()), UsersManager.Player.Pets[i].ColorCazado, true);
                // A pet with PS below 1 gets a dark grey tint; any other pet gets white, which
                // leaves the texture unchanged.
                if (UsersManager.Player.Pets[i].PS < 1)
                    Pet1.transform.Find("PetBatalla").renderer.material.color = new Color(0.2235294F, 0.2235294F, 0.2235294F, 1);
                else
                    Pet1.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet1.transform.Find("NivelPet").GetComponent<TextMesh>().text = "" + UsersManager.Player.Pets[i].level;
                // An ObjetoPet.Id of 0 means no held object, shown with the "Batalla/empty" icon.
                if (UsersManager.Player.Pets[i].ObjetoPet.Id != 0)
                {
                    Pet1.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Objetos/" + UsersManager.Player.Pets[i].ObjetoPet.Id.ToString());
                }
                else
                {
                    Pet1.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                }
                WaitAnimation(Pet1.gameObject, 3 * i);
                // CompleteOthers starts "Player1Good" only after the animations already playing on
                // this object have stopped.
                Pet1.animation.PlayQueued("Player1Good", QueueMode.CompleteOthers);
            }
            else
            {
                // An empty slot gets a blank face, no level text, zero-length bars and the "trns"
                // object icon. No animation is queued for it, but its index still counts in the 3
                // * i steps of later slots.
                var Pet1 = AlertCombatesPartido.transform.Find("Player1/Pet" + (i + 1));
                Pet1.transform.Find("PetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                Pet1.transform.Find("NivelPet").GetComponent<TextMesh>().text = "";
                //Barras de pet 1
                Vector3 escalaBarraAzul = Pet1.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                Vector3 escalaBarraVerde = Pet1.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                Vector3 escalaBarraLila = Pet1.transform.Find("BarrasNegras/PadreLila").transform.localScale;
                escalaBarraAzul.x = 0;
                escalaBarraVerde.x = 0;
                escalaBarraLila.x = 0;
                Pet1.transform.Find("BarrasNegras/PadreAzul").transform.localScale = escalaBarraAzul;
                Pet1.transform.Find("BarrasNegras/PadreVerde").transform.localScale = escalaBarraVerde;
                Pet1.transform.Find("BarrasNegras/PadreLila").transform.localScale = escalaBarraLila;
                Pet1.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("trns");
            }
            Debug.Log("BattleManager.tipozona" + BattleManager.tipozona);
            // tipozona is compared as exact strings. A value other than "fight", "multiplayer" or
            // "explore" leaves the right side untouched.
            if (BattleManager.tipozona == "fight" || BattleManager.tipozona == "multiplayer")
            {
                AlertCombatesPartido.transform.Find("Player2Fight").transform.localPosition = posicionCentrado;
                AlertCombatesPartido.transform.Find("Player2Explore").transform.localPosition = posicionIzquierdaExplorar;

                var Pet2 = AlertCombatesPartido.transform.Find("Player2Fight/Pet" + (i + 1));
                // Reads Player2.Pets[i] for all six indexes, so the opponent needs six entries
                // here. The explore branch reads only Pets[0].
                if (BattleManager.Player2.Pets[i].id_pet != 0)
                {
                    Player2 += 1;
                    //Barras de pet 2
                    Vector3 escalaBarraAzul = Pet2.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                    Vector3 escalaBarraVerde = Pet2.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                    Vector3 escalaBarraLila = Pet2.transform.Find("BarrasNegras/PadreLila").transform.localScale;
                    float Azul = BattleManager.Player2.Pets[i].CalcularPorcentajeExp();
                    float Verde = (float)BattleManager.Player2.Pets[i].PS / BattleManager.Player2.Pets[i].TOTAL_PS;
                    float Lila = BattleManager.Player2.Pets[i].Afinidad / 100f;
                    escalaBarraAzul.x = Azul;
                    escalaBarraVerde.x = Verde;
                    escalaBarraLila.x = Lila;
                    Pet2.transform.Find("BarrasNegras/PadreAzul").transform.localScale = escalaBarraAzul;
                    Pet2.transform.Find("BarrasNegras/PadreVerde").transform.localScale = escalaBarraVerde;
                    Pet2.transform.Find("BarrasNegras/PadreLila").transform.localScale = escalaBarraLila;
                    //Texto del player derecho
                    if (BattleManager.tipozona == "multiplayer")
                    {
                        // The header is rewritten for each filled right-hand slot. If the opponent
                        // has no pets, it keeps its old text.
                        int VictoriasEnemigo = BattleManager.Player2.victorias;
                        int VictoriasTotalesEnemigo = BattleManager.Player2.combates;
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroVictorias").GetComponent<TextMesh>().text = VictoriasEnemigo + "/" + VictoriasTotalesEnemigo;
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroPets").GetComponent<TextMesh>().text = "" + BattleManager.Player2.NumeroPetsMultiPlayer;
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroMonedas").GetComponent<TextMesh>().text = "" + BattleManager.Player2.dinero;
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroDiamantes").GetComponent<TextMesh>().text = "" + BattleManager.Player2.Fichas;
                        AlertCombatesPartido.transform.Find("Player2Fight/NombreUsuario").GetComponent<TextMesh>().text = "" + BattleManager.Player2.Nombre;
                    }
                    else
                    {
                        // In fight mode the rival's wins are the player's wins shifted by up to a
                        // quarter either way. Random.Range on ints excludes the maximum, so 40
                        // player wins give 30 to 49. With 0 wins both bounds are 0 and the result
                        // is 0. Each filled slot rolls again, so the last filled slot's numbers
                        // are the ones left on screen.
                        int VictoriasEnemigo = (UsersManager.Player.victorias) + UnityEngine.Random.Range((int)(Mathf.Round(UsersManager.Player.victorias * 0.25f) * -1f), (int)Mathf.Round(UsersManager.Player.victorias * 0.25f));
                        // The rival's losses run from a quarter of its wins up to its wins (the
                        // maximum excluded): 40 wins gives a total of 50 to 79.
                        int VictoriasTotalesEnemigo = VictoriasEnemigo + UnityEngine.Random.Range((int)Mathf.Round(VictoriasEnemigo * 0.25f), VictoriasEnemigo);
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroVictorias").GetComponent<TextMesh>().text = VictoriasEnemigo + "/" + VictoriasTotalesEnemigo;
                        // Upper bounds are excluded: pets run 6 to 49, coins 5 to 499999 and
                        // diamonds 5 to 999. The name is left blank.
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroPets").GetComponent<TextMesh>().text = "" + UnityEngine.Random.Range(6, 50);
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroMonedas").GetComponent<TextMesh>().text = "" + UnityEngine.Random.Range(5, 500000);
                        AlertCombatesPartido.transform.Find("Player2Fight/FondoTextos/NumeroDiamantes").GetComponent<TextMesh>().text = "" + UnityEngine.Random.Range(5, 1000);
                        AlertCombatesPartido.transform.Find("Player2Fight/NombreUsuario").GetComponent<TextMesh>().text = "";
                    }
                    Pet2.transform.Find("PetBatalla").renderer.material.mainTexture = pet.CambiarColor((Texture2D)Resources.Load("Caras/" + BattleManager.Player2.Pets[i].id_pet.ToString()), BattleManager.Player2.Pets[i].ColorCazado, true);
                    // Using -Abs instead of negating keeps the face flipped when the panel is
                    // filled again, rather than toggling it back.
                    Vector3 ScalePetBatalla = Pet2.transform.Find("PetBatalla").transform.localScale;
                    // Flips the face horizontally so right-hand pets look toward the left team.
                    ScalePetBatalla.x = -Mathf.Abs(ScalePetBatalla.x);
                    Pet2.transform.Find("PetBatalla").transform.localScale = ScalePetBatalla;
                    Pet2.transform.Find("NivelPet").GetComponent<TextMesh>().text = "" + BattleManager.Player2.Pets[i].level;
                    // In the fight layouts the explore card's face, level and description are
                    // blanked, so text from an earlier explore fill does not remain.
                    AlertCombatesPartido.transform.Find("Player2Explore/PetBatalla1").renderer.material.mainTexture = (Texture2D)Resources.Load("trns");
                    AlertCombatesPartido.transform.Find("Player2Explore/NivelPet1").GetComponent<TextMesh>().text = "";
                    AlertCombatesPartido.transform.Find("Player2Explore/TienesPetDescrip").GetComponent<TextMesh>().text = "";

                    if (BattleManager.Player2.Pets[i].ObjetoPet.Id != 0)
                    {
                        Pet2.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Objetos/" + BattleManager.Player2.Pets[i].ObjetoPet.Id.ToString());
                    }
                    else
                    {
                        Pet2.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                    }
                    // Right-hand pets wait until every filled left-hand slot has started. With 4
                    // player pets (NumPetsPlayer1 = 4), right slot i = 0 waits 20 and i = 5 waits 40,
                    // while the left slots wait 0, 3, 6, 9 ... by index.
                    WaitAnimation(Pet2.gameObject, (NumPetsPlayer1 + 1 + i) * 4);
                    Pet2.animation.PlayQueued("Player1Good", QueueMode.CompleteOthers);
                }
                else
                {
                    // An empty right-hand slot gets a blank face, no level and zero bars, and no
                    // animation is queued for it.
                    Pet2.transform.Find("PetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                    Pet2.transform.Find("NivelPet").GetComponent<TextMesh>().text = "";
                    //Barras de pet player derecho
                    Vector3 escalaBarraAzul = Pet2.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                    Vector3 escalaBarraVerde = Pet2.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                    Vector3 escalaBarraLila = Pet2.transform.Find("BarrasNegras/PadreLila").transform.localScale;
                    escalaBarraAzul.x = 0;
                    escalaBarraVerde.x = 0;
                    escalaBarraLila.x = 0;
                    Pet2.transform.Find("BarrasNegras/PadreAzul").transform.localScale = escalaBarraAzul;
                    Pet2.transform.Find("BarrasNegras/PadreVerde").transform.localScale = escalaBarraVerde;
                    Pet2.transform.Find("BarrasNegras/PadreLila").transform.localScale = escalaBarraLila;
                }
                // Every right-hand slot, filled or not, has all its parts set to alpha 0. The RGB
                // values are kept, for example the brown level text.
                Pet2.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 0);
                Pet2.transform.Find("PetBatalla").renderer.material.color = new Color(0, 0, 0, 0);
                Pet2.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1f, 1f, 1f, 0);
                Pet2.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1f, 1f, 1f, 0);
                Pet2.transform.Find("NivelPet").renderer.material.color = new Color(0.2761f, 0.1635f, 0f, 0);
                Pet2.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(0f, 0f, 0f, 0);
                Pet2.transform.Find("BarrasNegras").renderer.material.color = new Color(1f, 1f, 1f, 0);
                Pet2.transform.Find("BarrasNegras/PadreAzul/BarraAzul").renderer.material.color = new Color(1f, 1f, 1f, 0);
                Pet2.transform.Find("BarrasNegras/PadreVerde/BarraVerde").renderer.material.color = new Color(1f, 1f, 1f, 0);
                Pet2.transform.Find("BarrasNegras/PadreLila/BarraLila").renderer.material.color = new Color(1f, 1f, 1f, 0);
            }
            else if (BattleManager.tipozona == "explore")
            {
                // Explore shows one wild pet on the Player2Explore card. Player2Fight is moved to
                // posicionCentradoExplorar.
                Player2 = 1;
                AlertCombatesPartido.transform.Find("Player2Fight").transform.localPosition = posicionCentradoExplorar;
                AlertCombatesPartido.transform.Find("Player2Explore").transform.localPosition = posicionDerechaExplorar;
                // The card image comes from "Pets/" rather than "Caras/". It is then read back
                // from the material and recolored by CambiarColor with false as the last argument.
                AlertCombatesPartido.transform.Find("Player2Explore/PetBatalla1").renderer.material.mainTexture = (Texture2D)Resources.Load("Pets/" + BattleManager.Player2.Pets[0].id_pet.ToString());
                AlertCombatesPartido.transform.Find("Player2Explore/PetBatalla1").renderer.material.mainTexture = pet.CambiarColor((Texture2D)AlertCombatesPartido.transform.Find("Player2Explore/PetBatalla1").renderer.material.mainTexture, BattleManager.Player2.Pets[0].ColorCazado, false);
                // Type icons are loaded by the numeric or string form of type1 and type2.
                AlertCombatesPartido.transform.Find("Player2Explore/Tipo1").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + BattleManager.Player2.Pets[0].type1.ToString());
                AlertCombatesPartido.transform.Find("Player2Explore/Tipo2").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + BattleManager.Player2.Pets[0].type2.ToString());
                AlertCombatesPartido.transform.Find("Player2Explore/NombrePet1").GetComponent<TextMesh>().text = "" + BattleManager.Player2.Pets[0].Name;
                AlertCombatesPartido.transform.Find("Player2Explore/NivelPet1").GetComponent<TextMesh>().text = "" + BattleManager.Player2.Pets[0].level;
                // BiblioPets is indexed by the wild pet's id, so it must be longer than the
                // largest id. A true entry shows the "SiTienePet" text, otherwise "NoTienePet",
                // both fetched through IdiomaManager.
                if (UsersManager.Player.BiblioPets[BattleManager.Player2.Pets[0].id_pet] == true)
                    AlertCombatesPartido.transform.Find("Player2Explore/TienesPetDescrip").GetComponent<TextMesh>().text = IdiomaManager.GetText("SiTienePet");
                else
                    AlertCombatesPartido.transform.Find("Player2Explore/TienesPetDescrip").GetComponent<TextMesh>().text = IdiomaManager.GetText("NoTienePet");
                // Only these two lines depend on i: they blank each of the six fight slots' face
                // and level. The card above is refilled with the same data on every iteration.
                AlertCombatesPartido.transform.Find("Player2Fight/Pet" + (i + 1) + "/PetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("trns");
                AlertCombatesPartido.transform.Find("Player2Fight/Pet" + (i + 1) + "/NivelPet").GetComponent<TextMesh>().text = "";
            }
            // Runs for every index in every zone, so each left slot starts with all its parts at
            // alpha 0.
            var PetIzquierdo = AlertCombatesPartido.transform.Find("Player1/Pet" + (i + 1));
            PetIzquierdo.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 0);
            PetIzquierdo.transform.Find("PetBatalla").renderer.material.color = new Color(0, 0, 0, 0);
            PetIzquierdo.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("NivelPet").renderer.material.color = new Color(0.2761194f, 0.1635228f, 0f, 0);
            PetIzquierdo.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("BarrasNegras").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("BarrasNegras/PadreAzul/BarraAzul").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("BarrasNegras/PadreVerde/BarraVerde").renderer.material.color = new Color(1f, 1f, 1f, 0);
            PetIzquierdo.transform.Find("BarrasNegras/PadreLila/BarraLila").renderer.material.color = new Color(1f, 1f, 1f, 0);
        }
        if (BattleManager.tipozona == "explore")
        {
            // The card is queued after (NumPetsPlayer1 + 1) * 4, so 4 player pets give 20.
            // "Pet2Explore" and then "ActivarPulsado" are both queued with CompleteOthers on the
            // card.
            WaitAnimation(AlertCombatesPartido.transform.Find("Player2Explore").gameObject, (NumPetsPlayer1 + 1) * 4);
            AlertCombatesPartido.transform.Find("Player2Explore").animation.PlayQueued("Pet2Explore", QueueMode.CompleteOthers);
            AlertCombatesPartido.transform.Find("Player2Explore").animation.PlayQueued("ActivarPulsado", QueueMode.CompleteOthers);
            // DameRareza returning -1 leaves the rarity texture unchanged. Any other value loads,
            // for example, "Batalla/Rareza/2" for 2.
            int rareza = Zona.PetZonaRespaldo.DameRareza();
            if (rareza != -1)
                AlertCombatesPartido.transform.Find("Player2Explore/Rareza").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/Rareza/" + rareza);
        }
        else
        {
            // The final "ActivarPulsado" is queued after (Player1 + Player2) * 4. For example, 4
            // player pets and 3 opponent pets give a delay of 28.
            WaitAnimation(AlertCombatesPartido.transform.Find("Player1/Pet1").gameObject, (Player1 + Player2) * 4);
            // Queued on the Player1/Pet1 object whether or not that slot holds a pet. With no pets
            // on either side the value passed is 0.
            AlertCombatesPartido.transform.Find("Player1/Pet1").animation.PlayQueued("ActivarPulsado", QueueMode.CompleteOthers);

        }
    }
}
