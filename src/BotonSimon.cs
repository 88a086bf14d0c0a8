/*
 * Every click sends one character of this button's own name to the EscaparManager on the Simon
 * object.
 */
using UnityEngine;

public class BotonSimon : MonoBehaviour
{

    public GameObject Gm;
    // Use this for initialization  
    void Start() {
        Gm = GameObject.Find("Simon");

    }
    void OnMouseDown()
    {
        // Takes the character at index 6 of the name, so the name needs at least seven characters.
        // For example, "ABCDEFG" sends "G".
        Gm.GetComponent<EscaparManager>().BotonClick = transform.name[6].ToString();
    }
}
