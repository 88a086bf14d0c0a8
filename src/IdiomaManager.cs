/*
 * Holds the active language code and its string table as static state. PreloadIdioma takes the
 * code from the saved player preference or, when none is saved, from the system language, saves
 * it, and calls loadIdioma. loadIdioma fills TotalIdiomas, points ArrayManager at one language's
 * table and rewrites the texts of named scene objects. SetIdioma switches language later through
 * the same table load and text refresh. GetText reads from ArrayManager, and the two GetTextMulti
 * methods wrap a string to a width by inserting line breaks.
 */
using UnityEngine;
using System.Collections;


public class IdiomaManager : MonoBehaviour
{
    public static string[] arrayTextos;
    /// <summary>
    /// Working state of the wrapping methods, kept in static fields, so each call overwrites the
    /// values left by the call before.
    /// </summary>
    public static string CortaL;

    public static int Longitud;

    public static int Linsert;

    public static int Rastrea;

    private static  IdiomaManager idiomamanager = null; //Singleton

    /// <summary>
    /// Must match the number of codes assigned in loadIdioma and the branches in CargaTablaIdioma.
    /// </summary>
    public static int IdiomasNum=5;//NUM Idiomas

    /// <summary>
    /// This is the default until PreloadIdioma or SetIdioma runs, and CargaTablaIdioma compares it
    /// with the codes in TotalIdiomas.
    /// </summary>
    public static string IdIdioma = "en";

    /// <summary>
    /// It starts empty, so GetText returns null until a table is assigned here.
    /// </summary>
    public static  Hashtable ArrayManager = new Hashtable();

    /// <summary>
    /// Sized once, when the class initialises, from the value IdiomasNum has then; its entries stay
    /// null until loadIdioma writes the codes.
    /// </summary>
    public static string[] TotalIdiomas=new string[IdiomasNum];

    private IdiomaManager()
    {}

    private static void Start()
    {   
    }

    /// <summary>
    /// Returns the code's position in TotalIdiomas, or 0 when it is absent, which is also the index
    /// of "es"; before loadIdioma runs every entry is null, so any code gives 0.
    /// </summary>
    public static int GetNumberIdioma(string language)
    {
        for(int i=0;i<TotalIdiomas.Length;i++)
        {
            if(TotalIdiomas[i]==language)
                return i;
        }
        return 0;
    }

    public static void PreloadIdioma()
    {
        // An unset key reads as an empty string, so the system language is checked only when
        // nothing is saved; any language other than Spanish, Portuguese, French or Italian keeps
        // "en".
        if(GetIdioma()==string.Empty)//No esta definido.
        {
            IdIdioma="en";
            UnityEngine.Debug.Log("CARGANDO IDIOMAS ");
            if(Application.systemLanguage.ToString() == "Spanish")
            {            
                IdIdioma="es";
            }
            else if (Application.systemLanguage.ToString() == "English") {
                IdIdioma="en";
            }
            else if(Application.systemLanguage.ToString() == "Portuguese") {
                IdIdioma="pt";
            }
            else if(Application.systemLanguage.ToString() == "French") {
                IdIdioma="fr";
            }
            else if(Application.systemLanguage.ToString() == "Italian") {
                IdIdioma="it";
            }
            // Saving here makes sure the key exists, so the check in loadIdioma passes.
            PlayerPrefs.SetString("LenguageType",IdIdioma);
            UnityEngine.Debug.Log("START");

        }
        loadIdioma();
    }

    //Carga del fichero
    public static void loadIdioma()
    {   
        
        // Without a saved code nothing is loaded and the scene texts stay as they are.
        if(PlayerPrefs.HasKey("LenguageType"))
        {
            IdIdioma=PlayerPrefs.GetString("LenguageType");
            TotalIdiomas[0]="es";
            TotalIdiomas[1]="en";
            TotalIdiomas[2]="pt";

            TotalIdiomas[3]="fr";
            TotalIdiomas[4]="it";
            CargaTablaIdioma();

            CambiaTextos();//Crida a tot els textos de totz les escenes que es faran servir.
            
        }
    }

    /// <summary>
    /// Chooses the table by comparing IdIdioma with TotalIdiomas, so loadIdioma must have filled
    /// that array first; a code that matches none leaves ArrayManager on its previous table. Each
    /// branch loads its language's strings before taking its table.
    /// </summary>
    private static void CargaTablaIdioma()
    {
        if(IdIdioma==TotalIdiomas[0])//es
        {
            SpanishStrings.CargaIdiomas();
            ArrayManager=SpanishStrings.ArrayManagerEs;
        }
        else if(IdIdioma==TotalIdiomas[1])//en
        {
            EnglishTexts.CargaIdiomas();
            ArrayManager=EnglishTexts.ArrayManagerEn;
        }
        else if(IdIdioma==TotalIdiomas[2])//pt
        {
            PortugueseLocalization.CargaIdiomas();
            ArrayManager=PortugueseLocalization.ArrayManagerPt;
        }
        else if(IdIdioma==TotalIdiomas[3])
        {
            FrenchTexts.CargaIdiomas();
            ArrayManager=FrenchTexts.ArrayManagerFr;
        }
        else if(IdIdioma==TotalIdiomas[4])
        {
            ItalianTextLoader.CargaIdiomas();
            ArrayManager=ItalianTextLoader.ArrayManagerIt;
        }
    }

    private static IdiomaManager getIdiomaManager()
    {
        if (idiomamanager == null)
        {
            idiomamanager = new IdiomaManager();

        }

        return idiomamanager;
    }

    //Una vez definido el idioma mantiene el valor
    public static void SetIdioma(string IdIdioma2)
    {
        UnityEngine.Debug.Log("DENTRO DE SET IDIOMA =="+IdIdioma2);
        // Saving first means the choice is picked up again by later runs through PreloadIdioma and
        // loadIdioma.
        PlayerPrefs.SetString("LenguageType",IdIdioma2);       
        IdIdioma=IdIdioma2;
        CargaTablaIdioma();
        
        CambiaTextos();
    }



    private static void AccesMenuScene()
    {
    }



    //Comprueba si el PlayerPref ha sido previamente definido para saber si debe preguntar el idioma 
    private static bool IsDefined()
    {
        if(PlayerPrefs.HasKey("LenguageType"))
        {
            // The check also reapplies the saved code, which reloads the table and rewrites the
            // scene texts.
            SetIdioma(PlayerPrefs.GetString("LenguageType"));
            print("Esta Definida");
            return true;
        }
        return false;
    }


    //Eliminar PlayerPref podria ser util para reiniciar el juego elegir idioma etc.
    private static void EliminarPrefs()
    {
        PlayerPrefs.DeleteKey("LenguageType");
    }

    public static string GetIdioma()
    {

        // Returns an empty string when no language has been saved.
        return  PlayerPrefs.GetString("LenguageType");
    }

    public static string GetText(string identificador)
    {
        // A key missing from the table gives null, and so does a table that was never loaded.
        return (string)ArrayManager[identificador];
    }


    static void CambiaTextos()
    {

        // Each object is looked up by name with GameObject.Find, so these objects must be active
        // in the loaded scene for their texts to be set.
        GameObject SeguroBE = GameObject.Find ("Seguro");
        // The confirmation text is wrapped at 20 characters, while the yes and no labels are read
        // straight from the table.
        SeguroBE.GetComponent<TextMesh> ().text = GetTextMulti ("Seguro", 20);
        GameObject SiReiniciotxt = GameObject.Find ("SiReiniciotxt");
        SiReiniciotxt.GetComponent<TextMesh> ().text = ArrayManager["Si"] as string;
        GameObject NoReiniciotxt = GameObject.Find ("NoReiniciotxt");
        NoReiniciotxt.GetComponent<TextMesh> ().text = ArrayManager["No"] as string;

        GameObject BagBattlePets = GameObject.Find("BagBattle");
        // Both bag titles sit under the same BagBattle object and are reached by a path relative
        // to it.
        BagBattlePets.transform.Find("BaseObjectsBattle/PetsTitulo").GetComponent<TextMesh>().text=GetText("MochilaPetsTitulo");
        GameObject BagBattleObjects = GameObject.Find("BagBattle");
        BagBattleObjects.transform.Find("BaseObjectsBattle/ObjectsTitulo").GetComponent<TextMesh>().text=GetText("MochilaObjectTitulo");
        GameObject TeamManager = GameObject.Find("Equipo");
        TeamManager.transform.Find("TituloCancel").GetComponent<TextMesh>().text=GetText("Cancelar");
        TeamManager.transform.Find("TituloSave").GetComponent<TextMesh>().text=GetText("Salvar");

    }


    public static void CambiaTextosHospital()
    {
    }
    public static void CambiaTextosTienda()
    {
    }

     
    public static string GetTextMulti(string identificador,int MaxCaracteres)
    {
        CortaL = GetText(identificador);
        
        Longitud = CortaL.Length;
        
        // At least one break point per full MaxCaracteres block. A width of zero throws on this
        // division.
        Linsert = Longitud /MaxCaracteres;
        
        Rastrea = 0;
        
        // Each break is aimed MaxCaracteres past the start of its line, the character after the
        // break before, so a line that broke early does not make the next one longer.
        int Inicio = 0;
        // Example: a 45-character text at width 20 starts with Linsert 2, and the last pass adds
        // one more while more than MaxCaracteres characters remain after Inicio.
        for(int i=1;i<=Linsert;i++){
            Rastrea = Inicio + MaxCaracteres;
            // When the aimed position is past the end of the text, no break is inserted and only
            // Inicio moves forward.
            if(Rastrea<CortaL.Length)
                if(CortaL[Rastrea].ToString()==" ")
                CortaL = CortaL.Insert(Rastrea, "\n");
            else
            {
                // Steps back to the nearest space in the line and breaks the line there.
                while (Rastrea>Inicio && CortaL[Rastrea].ToString() != " ")
                    Rastrea--;

                // Stopping at Inicio means no space was found inside the line.
                if(Rastrea!=Inicio)
                    CortaL=CortaL.Insert(Rastrea,"\n");

                // With no space in the line, the word is cut exactly MaxCaracteres past Inicio.
                if(Rastrea<=Inicio)
                    CortaL = CortaL.Insert(Rastrea = Inicio + MaxCaracteres, "\n");
            }
            Inicio = Rastrea + 1;
            // A line that broke early leaves more text for the lines after it.
            if(i==Linsert && Inicio + MaxCaracteres<CortaL.Length)
                Linsert++;
        }
        
        // Insert builds a new string, so the entry held in ArrayManager is left unchanged.
        return CortaL;
        
        
    }

    /// <summary>
    /// Wraps a string passed in, rather than a table key, the same way GetTextMulti does; the
    /// parameter hides the static CortaL, so a call overwrites only Longitud, Linsert and Rastrea.
    /// </summary>
    public static string GetTextMultiConString(string CortaL,int MaxCaracteres)
    {
        Longitud = CortaL.Length;
        
        Linsert = Longitud /MaxCaracteres;
        
        Rastrea = 0;
        
        int Inicio = 0;
        for(int i=1;i<=Linsert;i++){
            Rastrea = Inicio + MaxCaracteres;
            if(Rastrea<CortaL.Length)
                if(CortaL[Rastrea].ToString()==" ")
                CortaL = CortaL.Insert(Rastrea, "\n");
            else
            {
                while (Rastrea>Inicio && CortaL[Rastrea].ToString() != " ")
                    Rastrea--;

                if(Rastrea!=Inicio)
                    CortaL=CortaL.Insert(Rastrea,"\n");

                if(Rastrea<=Inicio)
                    CortaL = CortaL.Insert(Rastrea = Inicio + MaxCaracteres, "\n");
            }
            Inicio = Rastrea + 1;
            if(i==Linsert && Inicio + MaxCaracteres<CortaL.Length)
                Linsert++;
        }
        
        return CortaL;
        
        
    }


}
