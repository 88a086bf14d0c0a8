using System.Linq;
using UnityEngine;
using Xunit;

public class BotonesHistoriaTests : GameTest
{
    [Theory]
    [InlineData("Chica")]
    [InlineData("Chico")]
    public void ChoosingTheCharacterTurnsToTheNextStoryPageAndTypesIt(string tipo)
    {
        StartGame();
        GameObject.Find("FlechaChico");
        GameObject.Find("FlechaChica");
        GameObject boton = GameObject.Find("Historia1/Fondo/" + tipo);
        if (tipo == "Chica") boton.GetComponent<BotonCHica>(); else boton.GetComponent<BotonCHico>();

        boton.SendMessage("OnMouseDown");
        Scene.Frame();

        Assert.Equal(tipo, JuegoManager.TipoDePersona);
        Assert.DoesNotContain(Scene.Objects, o => o.name.StartsWith("Flecha"));
        Assert.Equal(5, GameObject.Find("Historia1").GetComponent<HistoriaManager>().HistoriaNum);
        Assert.Equal("Story6", GameObject.Find("Historia1/Fondo").renderer.material.mainTexture.name);
        Assert.False(GameObject.Find("Historia1/Fondo/Chica").GetComponent<BoxCollider>().enabled);
        Assert.False(GameObject.Find("Historia1/Fondo/Chico").GetComponent<BoxCollider>().enabled);
        string pagina = IdiomaManager.GetTextMulti("Historia5", 30);
        Assert.Equal(pagina.Substring(0, 2), Text("Historia1/Fondo/TextoHistoria"));
        Frames(pagina.Length / 2);
        Assert.Equal(pagina, Text("Historia1/Fondo/TextoHistoria"));
    }

    [Fact]
    public void ASimonButtonTellsWhichWasPressed()
    {
        GameObject boton = GameObject.Find("BotonS3");
        boton.GetComponent<BotonSimon>();
        Scene.Frame();
        boton.SendMessage("OnMouseDown");

        Assert.Equal("3", GameObject.Find("Simon").GetComponent<EscaparManager>().BotonClick);
    }

    [Fact]
    public void RandomCharacterButtonAddsRowsOfFourPosesAndClearsOnTheFifthTap()
    {
        GameObject boton = GameObject.Find("BotonTmpRand");
        boton.GetComponent<BotonTmpRand>();
        Transform padre = GameObject.Find("Padre").transform;

        for (int tap = 1; tap <= 4; tap++)
        {
            boton.SendMessage("OnMouseDown");
            Scene.Frame();
            Assert.Equal(4 * tap, padre.childCount);
        }
        Transform[] fila = padre.Cast<Transform>().Skip(12).ToArray();
        Assert.All(fila, p => Assert.Equal(2f - 3 * 2f, p.position.y));
        Assert.Equal(new[] { "0_", "1_", "2_", "3_" }, fila.Select(p => p.Find("Cara").renderer.material.mainTexture.name.Substring(0, 2)));
        Assert.All(fila, p => Assert.Equal("Stop", p.Find("Ropa").animation.record.Last()));

        boton.SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.Equal(4, padre.childCount);
        Assert.All(padre.Cast<Transform>(), p => Assert.Equal(2f, p.position.y));
    }
}
