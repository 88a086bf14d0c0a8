/*
 * Each click creates one random Personaje and instantiates it four times in a row under Padre,
 * using variants 0 to 3 from left to right. Every copy is scaled by 1.5 and its children's
 * animations are stopped. Rows move downward, and once four rows exist the next click deletes
 * Padre's children and starts again at the top.
 */
using UnityEngine;

public class BotonTmpRand : MonoBehaviour
{
    private float Escale = 1.5f;
    private float Contx = 0.0f;
    private float Conty = 0.0f;
    GameObject Ene;
    int lineas = 0;

    void OnMouseDown()
    {
        GameObject Padre = GameObject.Find("Padre");
        // After four clicks lineas is 4, so the fifth click resets the row counter and the y
        // offset before it draws.
        if (lineas > 3)
        {
            lineas = 0;
            Conty = 0;
            BorrarTodos();
        }

        Personaje Pers = new Personaje();


        string cadenaTmp = PersonajesManager.CreateCadenaRandomPersonaje();

        Pers.CrearPersonaje(cadenaTmp);

        // Each copy sits Escale units right of the previous one. With Contx 0 the x values are
        // -152, -150.5, -149 and -147.5.
        Ene = Pers.InstanciarEnemigo(new Vector3(-152 + Contx, 2 - Conty, 15), 0);
        AumentarScala(Ene, Escale);
        Ene.transform.parent = Padre.transform;

        Ene = Pers.InstanciarEnemigo(new Vector3(-152 + Contx + Escale, 2 - Conty, 15), 1);
        AumentarScala(Ene, Escale);
        Ene.transform.parent = Padre.transform;

        Ene = Pers.InstanciarEnemigo(new Vector3(-152 + Contx + Escale * 2, 2 - Conty, 15), 2);
        AumentarScala(Ene, Escale);
        Ene.transform.parent = Padre.transform;

        Ene = Pers.InstanciarEnemigo(new Vector3(-152 + Contx + Escale * 3, 2 - Conty, 15), 3);
        AumentarScala(Ene, Escale);
        Ene.transform.parent = Padre.transform;
        // The next row starts Escale + 0.5 = 2 units lower.
        Conty += Escale + 0.5f;
        lineas++;

    }
    /// <summary>
    /// Multiplies the current local scale on all three axes. The child loop walks the Ene field,
    /// not obj, and every caller here passes Ene as obj.
    /// </summary>
    void AumentarScala(GameObject obj, float escala)
    {
        Vector3 escalaNueva = obj.transform.localScale;
        escalaNueva.x *= escala;
        escalaNueva.y *= escala;
        escalaNueva.z *= escala;

        obj.transform.localScale = escalaNueva;

        foreach (Transform child in Ene.transform)
        {
            if (child.animation != null)
                child.animation.Stop();
        }
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame, so the old children still exist while the new
    /// row is built in the same click.
    /// </summary>
    void BorrarTodos()
    {
        GameObject Padre = GameObject.Find("Padre");
        foreach (Transform child in Padre.transform)
        {
            Destroy(child.gameObject);
        }
    }
}
