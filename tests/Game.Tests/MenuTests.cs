using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    static GameObject Boton(string nombre)
    {
        GameObject boton = GameObject.Find("AlertOfertas/AlertRect/" + nombre);
        boton.GetComponent<BotonesOferta>();
        return boton;
    }

    [Fact]
    public void OfferStepsOpenTheirAddressMarkSaveAndTheLastGivesTheReward()
    {
        StartGame();
        OfertasManager.OfertaActual = 1;
        GameObject.Find("AlertOfertas/AlertRect/Boton1").transform.position = new Vector3(0f, 5f, 0f);

        Boton("Btn1").SendMessage("OnMouseDown");
        Assert.Equal(5f, GameObject.Find("AlertOfertas/AlertRect/Boton1Sombra").transform.position.y);
        Assert.Equal(1000f, GameObject.Find("AlertOfertas/AlertRect/Btn1").transform.position.y);
        Assert.Contains("OpenURL http://www.example.com/ofertas/juego2", Debug.lines);
        OfertasManager.LoadOfertas();
        Assert.Equal(new[] { false, true, true }, OfertasManager.Ofertas[1].Activas);

        Boton("Btn3").SendMessage("OnMouseDown");
        Assert.Equal(IdiomaManager.GetText("ConsigueAcceso"), Text("AlertFbInicio/Texto"));
        Assert.Equal(0, UsersManager.Player.Fichas);
        Scene.Frame();
        Assert.Contains(Scene.Objects, o => o.name == "AlertOfertas");

        Boton("Btn2").SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.Equal(50, UsersManager.Player.Fichas);
        Assert.Equal("50", Text("HubDiamDats"));
        Assert.Equal(0, GameObject.Find("AlertOfertas").transform.childCount);
        Assert.False(OfertasManager.Ofertas[1].OfertaBloqueada());
    }

    [Fact]
    public void AnOfferWithStepsToDoGivesNothingAndExitCloses()
    {
        StartGame();
        OfertasManager.Ofertas[0].Activas[1] = false;
        OfertasManager.AnadeOferta(OfertasManager.Ofertas[0]);
        Assert.Equal(0, UsersManager.Player.Fichas);

        Boton("BtnExit").SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.DoesNotContain(Scene.Objects.Single(o => o.name == "AlertOfertas").transform.Cast<Transform>(), t => t.name == "AlertRect");
    }
}
