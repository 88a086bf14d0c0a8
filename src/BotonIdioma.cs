/*
 * While JuegoManager.Move is false, a click passes this GameObject's name to
 * IdiomaManager.SetIdioma and calls UsersManager.NuevoUserPets. It then switches the screen to
 * SelectPet and moves the camera to Choose_Pet_Position.
 */
using UnityEngine;

public class BotonIdioma : MonoBehaviour
{

    private string Idioma;
    // Use this for initialization  
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
    void OnMouseDown()
    {
        if (!JuegoManager.Move)
        {
            Idioma = transform.name;
            SoundsManager.PlayEffect("beepz");
            IdiomaManager.SetIdioma(Idioma);
            UsersManager.NuevoUserPets();
            JuegoManager.Pantalla = "SelectPet";
            JuegoManager.MoveCamera(JuegoManager.Choose_Pet_Position, 5);
        }


    }
}
