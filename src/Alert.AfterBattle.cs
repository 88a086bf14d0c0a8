/*
 * Fills the end-of-battle screens for a win and for a loss from the static player data in
 * UsersManager.Player. Each method finds its screen object by name in the scene and moves the main
 * camera onto it. It replaces any earlier character copy with a fresh, still one and writes the
 * wins/fights count into the ranking text. It then fills six pet slots from Player.Pets, one per
 * index, with face, level and held object, plus three bars on the win screen. Last, it queues
 * per-slot animations and then the banner animations through WaitAnimation and PlayQueued.
 */
using UnityEngine;

public partial class Alert : MonoBehaviour
{
    /// <summary>
    /// Builds the win screen. It needs scene objects named AlertAfterCombat, Player1/Personaje1,
    /// Player1/Pet1 to Pet6 and PadreYouWin/yOUwIN, and at least six entries in Player.Pets. If any
    /// of these is missing, the call throws when that transform or entry is used.
    /// </summary>
    public static void RellenarAlertAfterBatalla(bool Win)
    {
        Debug.Log("RellenarAlertAfterBatalla");
        // Cleared first so the alert buttons stay locked while this screen is rebuilt and
        // animated; the flag is static state shared by Alert.
        PuedoPulsarBotonAlertasNuevas = false;
        // Fixed local positions for the six slots, laid out in two rows of three. Pet1 to Pet3
        // share z -58.27 and Pet4 to Pet6 share z -72.50, with matching x columns. They are
        // applied at the end of the method, after the animations are queued.
        Vector3 PosPet1 = new Vector3(-69.21466f, -6.839242f, -58.26987f);
        Vector3 PosPet2 = new Vector3(-90.72205f, -6.839187f, -58.26987f);
        Vector3 PosPet3 = new Vector3(-112.2602f, -6.839129f, -58.26991f);

        Vector3 PosPet4 = new Vector3(-69.21466f, -6.839129f, -72.49761f);
        Vector3 PosPet5 = new Vector3(-90.72205f, -6.839129f, -72.49762f);
        Vector3 PosPet6 = new Vector3(-112.2602f, -6.839129f, -72.49761f);

        // Local position for the banner, applied last.
        Vector3 PosVictoria = new Vector3(11.24011f, 9.125998f, -0.5532468f);
        
        GameObject AlertAfterCombat = GameObject.Find("AlertAfterCombat");
        AlertAfterCombat.transform.name = "AlertAfterCombat";
        // Centres the main camera on the screen in x and y while keeping its own z, so its depth
        // distance does not change.
        Camera.main.transform.position = new Vector3(AlertAfterCombat.transform.position.x, AlertAfterCombat.transform.position.y, Camera.main.transform.position.z);
        Debug.Log("AlertAfterCombat" + AlertAfterCombat);
        // A character built by an earlier call is named Borrarme, and removing it keeps repeated
        // calls from stacking copies. Unity's Destroy takes effect at the end of the frame, so the
        // old copy still exists while the new one is made.
        if (AlertAfterCombat.transform.Find("Borrarme") != null)
        {
            Destroy(AlertAfterCombat.transform.Find("Borrarme").gameObject);
        }

        Vector3 PosPersonaje = AlertAfterCombat.transform.Find("Player1/Personaje1").position;
        // The character is built at the world position of the Personaje1 marker, shrunk to 0.2 and
        // parented to the screen so it moves with it. Naming it Borrarme lets the next call find
        // and remove it.
        GameObject personaje = CrearPersonaje.CargarMiPersonajeHistoria(PosPersonaje);
        personaje.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        personaje.transform.name = "Borrarme";
        personaje.transform.parent = AlertAfterCombat.transform;

        // Stopping the animation on every body part leaves the character still. Each of these
        // children must exist, or Find returns null and the call throws.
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

        // Shows wins over fights: 7 wins in 12 fights reads 7/12.
        AlertAfterCombat.transform.Find("Player1/Ranking").GetComponent<TextMesh>().text = UsersManager.Player.victorias.ToString() + "/" + UsersManager.Player.combates.ToString();

        // Slot i of Player.Pets fills the child Pet(i+1), and an id_pet of 0 marks an empty slot.
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {

                Transform Pet = AlertAfterCombat.transform.Find("Player1/Pet" + (i + 1));
                // Each bar is drawn by scaling its parent in x, so a fraction from 0 to 1 sets how
                // full it looks. The scale is read first so that y and z keep their values.
                Vector3 ScaleBarraBlue = Pet.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                Vector3 ScaleBarraGreen = Pet.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                Vector3 ScaleBarraPurple = Pet.transform.Find("BarrasNegras/PadreLila").transform.localScale;

                float porcAzul = UsersManager.Player.Pets[i].CalcularPorcentajeExp();
                // The float cast keeps the division fractional: 30 of 120 health gives 0.25.
                // Affinity is read as a percentage, so 50 gives 0.5.
                float porcVerde = ((float)UsersManager.Player.Pets[i].PS / UsersManager.Player.Pets[i].TOTAL_PS);
                float porcLila = (UsersManager.Player.Pets[i].Afinidad / 100.0f);

                ScaleBarraBlue.x = porcAzul;
                ScaleBarraGreen.x = porcVerde;
                ScaleBarraPurple.x = porcLila;
                Pet.transform.Find("BarrasNegras/PadreAzul").transform.localScale = ScaleBarraBlue;
                Pet.transform.Find("BarrasNegras/PadreVerde").transform.localScale = ScaleBarraGreen;
                Pet.transform.Find("BarrasNegras/PadreLila").transform.localScale = ScaleBarraPurple;

                // The face texture is loaded from Caras/ by pet id and recoloured with the colour
                // the pet was caught with.
                Pet.transform.Find("PetBatalla").renderer.material.mainTexture = pet.CambiarColor((Texture2D)Resources.Load("Caras/" + UsersManager.Player.Pets[i].id_pet.ToString()), UsersManager.Player.Pets[i].ColorCazado, true);

                // A pet with health below 1 is tinted dark grey to show it has fainted.
                if (UsersManager.Player.Pets[i].PS < 1)
                {
                    Pet.transform.Find("PetBatalla").renderer.material.color = new Color(0.2235294f, 0.2235294f, 0.2235294f, 1f);
                }
                else
                {
                    Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                }
                Pet.transform.Find("NivelPet").GetComponent<TextMesh>().text = "" + UsersManager.Player.Pets[i].level;
                // An object id of 0 means the pet holds nothing, and the image from Batalla/empty
                // is shown instead.
                if (UsersManager.Player.Pets[i].ObjetoPet.Id != 0)
                {
                    Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Objetos/" + UsersManager.Player.Pets[i].ObjetoPet.Id.ToString());
                }
                else
                {
                    Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                }

                // Sets every part of a filled slot to full opacity, with a fixed brown for the
                // level text.
                Pet.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 1);
                // A fainted pet keeps the dark grey set above.
                if (UsersManager.Player.Pets[i].PS >= 1)
                    Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("NivelPet").renderer.material.color = new Color(0.2761f, 0.1635f, 0f, 1f);
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreAzul/BarraAzul").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreVerde/BarraVerde").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreLila/BarraLila").renderer.material.color = new Color(1, 1, 1, 1);
            }
            else
            {
                Transform Pet = AlertAfterCombat.transform.Find("Player1/Pet" + (i + 1));
                // An empty slot gets the empty image, no level text and all three bars at zero
                // width. Its level text colour has alpha 0, unlike a filled slot.
                Pet.transform.Find("PetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                Pet.transform.Find("NivelPet").GetComponent<TextMesh>().text = "";
                Vector3 ScaleBarraBlue = Pet.transform.Find("BarrasNegras/PadreAzul").transform.localScale;
                Vector3 ScaleBarraGreen = Pet.transform.Find("BarrasNegras/PadreVerde").transform.localScale;
                Vector3 ScaleBarraPurple = Pet.transform.Find("BarrasNegras/PadreLila").transform.localScale;

                ScaleBarraBlue.x = 0;
                ScaleBarraGreen.x = 0;
                ScaleBarraPurple.x = 0;
                Pet.transform.Find("BarrasNegras/PadreAzul").transform.localScale = ScaleBarraBlue;
                Pet.transform.Find("BarrasNegras/PadreVerde").transform.localScale = ScaleBarraGreen;
                Pet.transform.Find("BarrasNegras/PadreLila").transform.localScale = ScaleBarraPurple;
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");

                Pet.transform.position = new Vector3(-75.0f, Pet.transform.position.y, Pet.transform.position.z);

                Pet.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("NivelPet").renderer.material.color = new Color(0.2761f, 0.1635f, 0f, 0f);
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreAzul/BarraAzul").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreVerde/BarraVerde").renderer.material.color = new Color(1, 1, 1, 1);
                Pet.transform.Find("BarrasNegras/PadreLila/BarraLila").renderer.material.color = new Color(1, 1, 1, 1);
            }
        }


        // Counts the filled slots so the banner's wait can scale with them.
        int ContAnims = 0;
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {

                // The second argument grows with the slot index, so slot 1 gets 2 and slot 6 gets
                // 7, and the slots come in one after another. CompleteOthers holds the queued clip
                // until the clips already playing on that slot have finished.
                WaitAnimation(AlertAfterCombat.transform.Find("Player1/Pet" + (i + 1)).gameObject, (i + 2));
                AlertAfterCombat.transform.Find("Player1/Pet" + (i + 1)).animation.PlayQueued("AnimacionFinal" + (i + 1), QueueMode.CompleteOthers);
                ContAnims += 1;
            }

        }


        // The banner waits twice the filled-slot count, so three pets give 6 and no pets give 0.
        // Youwin plays first and ActivarPulsado is queued behind it.
        WaitAnimation(AlertAfterCombat.transform.Find("PadreYouWin/yOUwIN").gameObject, ContAnims * 2);
        AlertAfterCombat.transform.Find("PadreYouWin/yOUwIN").animation.PlayQueued("Youwin", QueueMode.CompleteOthers);
        AlertAfterCombat.transform.Find("PadreYouWin/yOUwIN").animation.PlayQueued("ActivarPulsado", QueueMode.CompleteOthers);

        // Every slot, empty ones included, and the banner are placed at their fixed local
        // positions after the animations are queued.
        AlertAfterCombat.transform.Find("Player1/Pet1").transform.localPosition = PosPet1;
        AlertAfterCombat.transform.Find("Player1/Pet2").transform.localPosition = PosPet2;
        AlertAfterCombat.transform.Find("Player1/Pet3").transform.localPosition = PosPet3;
        AlertAfterCombat.transform.Find("Player1/Pet4").transform.localPosition = PosPet4;
        AlertAfterCombat.transform.Find("Player1/Pet5").transform.localPosition = PosPet5;
        AlertAfterCombat.transform.Find("Player1/Pet6").transform.localPosition = PosPet6;
        AlertAfterCombat.transform.Find("PadreYouWin/yOUwIN").transform.localPosition = PosVictoria;
    }

    /// <summary>
    /// Builds the loss screen from AlertAfterCombatLose in the same way as the win screen. It adds
    /// a heal-now button and a hospital button and has no bars.
    /// </summary>
    public static void RellenarAlertAfterBatallaLose(bool Win)
    {
        Debug.Log("RellenarAlertAfterBatallaLose");
        PuedoPulsarBotonAlertasNuevas = false;

        Vector3 PosPet1 = new Vector3(-69.21466f, -6.839242f, -58.26987f);
        Vector3 PosPet2 = new Vector3(-90.72205f, -6.839187f, -58.26987f);
        Vector3 PosPet3 = new Vector3(-112.2602f, -6.839129f, -58.26991f);

        Vector3 PosPet4 = new Vector3(-69.21466f, -6.839129f, -72.49761f);
        Vector3 PosPet5 = new Vector3(-90.72205f, -6.839129f, -72.49762f);
        Vector3 PosPet6 = new Vector3(-112.2602f, -6.839129f, -72.49761f);

        Vector3 PosVictoria = new Vector3(11.24011f, 9.125998f, -0.5532468f);

        GameObject AlertAfterCombatLose = GameObject.Find("AlertAfterCombatLose");
        AlertAfterCombatLose.transform.name = "AlertAfterCombatLose";
        Camera.main.transform.position = new Vector3(AlertAfterCombatLose.transform.position.x, AlertAfterCombatLose.transform.position.y, Camera.main.transform.position.z);

        Debug.Log("AlertAfterCombat" + AlertAfterCombatLose);
        if (AlertAfterCombatLose.transform.Find("Borrarme") != null)
        {
            Destroy(AlertAfterCombatLose.transform.Find("Borrarme").gameObject);
        }

        Vector3 PosPersonaje = AlertAfterCombatLose.transform.Find("Player1/Personaje1").position;
        GameObject personaje = CrearPersonaje.CargarMiPersonajeHistoria(PosPersonaje);
        personaje.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        personaje.transform.name = "Borrarme";
        personaje.transform.parent = AlertAfterCombatLose.transform;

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

        AlertAfterCombatLose.transform.Find("Player1/Ranking").GetComponent<TextMesh>().text = UsersManager.Player.victorias.ToString() + "/" + UsersManager.Player.combates.ToString();
        // Button labels come from IdiomaManager by key, and the heal price is the diamond cost
        // from JuegoManager, written as a number.
        AlertAfterCombatLose.transform.Find("BotonCurarAhora/Texto").GetComponent<TextMesh>().text = IdiomaManager.GetText("CuraInmediata");
        AlertAfterCombatLose.transform.Find("BotonCurarAhora/Precio").GetComponent<TextMesh>().text = JuegoManager.DamePrecioDiamantesCura().ToString();
        AlertAfterCombatLose.transform.Find("BotonIrHospital/Texto").GetComponent<TextMesh>().text = IdiomaManager.GetText("IrAlHospital");

        // Unlike the win screen, every slot, filled or empty, ends with alpha 0 on its parts
        // before the queued animations run.
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {
                
                Transform Pet = AlertAfterCombatLose.transform.Find("Player1/Pet" + (i + 1));

                // As on the win screen, the face is recoloured with the catch colour and a pet
                // with health below 1 is tinted grey.
                Pet.transform.Find("PetBatalla").renderer.material.mainTexture = pet.CambiarColor((Texture2D)Resources.Load("Caras/" + UsersManager.Player.Pets[i].id_pet.ToString()), UsersManager.Player.Pets[i].ColorCazado, true);

                if (UsersManager.Player.Pets[i].PS < 1)
                {
                    Pet.transform.Find("PetBatalla").renderer.material.color = new Color(0.2235294f, 0.2235294f, 0.2235294f, 1f);
                }
                else
                {
                    Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 1);
                }
                Pet.transform.Find("NivelPet").GetComponent<TextMesh>().text = "" + UsersManager.Player.Pets[i].level;
                if (UsersManager.Player.Pets[i].ObjetoPet.Id != 0)
                {
                    Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Objetos/" + UsersManager.Player.Pets[i].ObjetoPet.Id.ToString());
                }
                else
                {
                    Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                }

                // Alpha 0 here overrides the opacity chosen above but keeps the grey or white
                // colour channels, so a fainted pet stays grey.
                Pet.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("NivelPet").renderer.material.color = new Color(0.2761f, 0.1635f, 0f, 0f);
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
            }
            else
            {
                /*
                 Estilo se pone transparente espera las animaciones*/

                Transform Pet = AlertAfterCombatLose.transform.Find("Player1/Pet" + (i + 1));
                // An empty slot gets the empty image for face and object and no level text; the
                // bars are left untouched on this screen.
                Pet.transform.Find("PetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");
                Pet.transform.Find("NivelPet").GetComponent<TextMesh>().text = "";
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.mainTexture = (Texture2D)Resources.Load("Batalla/empty");

                Pet.transform.Find("FondoCara").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("PetBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("CirculoNivelBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("CirculoObjetoBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
                Pet.transform.Find("NivelPet").renderer.material.color = new Color(0.2761f, 0.1635f, 0f, 0f);
                Pet.transform.Find("ObjetoPetBatalla").renderer.material.color = new Color(1, 1, 1, 0f);
            }
        }


        int ContAnims = 0;
        for (int i = 0; i < 6; i++)
        {
            if (UsersManager.Player.Pets[i].id_pet != 0)
            {

                // Uses the same timing as the win screen, with slot i+1 waiting i+2, but each
                // filled slot plays PetLose.
                WaitAnimation(AlertAfterCombatLose.transform.Find("Player1/Pet" + (i + 1)).gameObject, (i + 2));
                AlertAfterCombatLose.transform.Find("Player1/Pet" + (i + 1)).animation.PlayQueued("PetLose", QueueMode.CompleteOthers);
                ContAnims += 1;
            }

        }


        // The banner waits twice the filled-slot count, then plays Youlose with ActivarPulsado
        // queued behind it. Unlike the win screen, no positions are set here, so the slots and
        // banner keep their current positions.
        WaitAnimation(AlertAfterCombatLose.transform.Find("PadreYouWin/yOUwIN").gameObject, ContAnims * 2);
        AlertAfterCombatLose.transform.Find("PadreYouWin/yOUwIN").animation.PlayQueued("Youlose", QueueMode.CompleteOthers);
        AlertAfterCombatLose.transform.Find("PadreYouWin/yOUwIN").animation.PlayQueued("ActivarPulsado", QueueMode.CompleteOthers);
    }

}
