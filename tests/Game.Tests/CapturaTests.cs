/*
 * Checks the capture minigame's balls and the photo button. A CapturaBolas ball shows a tutorial
 * arrow named after it while it is inside a band of heights. A tap removes the ball and counts it
 * in CaptureManager. The photo button hides itself, takes and shows the photo, and after the photo
 * is put away it offers to share it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CapturaTests : GameTest
{
    /// <summary>
    /// Counts live scene objects with the given name.
    /// </summary>
    static int Vivos(string name) { return Scene.Objects.Count(o => o.name == name); }

    [Fact]
    public void TutorialArrowShowsOnceInTheBandAndGoesBelowIt()
    {
        JuegoManager.TutorialCaptura = true;
        GameObject bola = GameObject.Find("Bola1");
        bola.GetComponent<CapturaBolas>();

        // The heights fall above, inside and below the band. The arrow appears at -2, stays single
        // at -3.5 and is gone again at -4.5.
        foreach ((float y, int flechas) in new[] { (-1f, 0), (-2f, 1), (-3.5f, 1), (-4.5f, 0) })
        {
            bola.transform.position = new Vector3(0f, y, 5f);
            Scene.Frame();
            Assert.Equal(flechas, Vivos("Bola1Flecha"));
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TappingABallRemovesItsArrowAndCountsTheBall(bool tutorial)
    {
        JuegoManager.TutorialCaptura = tutorial;
        // The count is static, so it is reset before the tap.
        CaptureManager.BolasPulsadas = 0;
        GameObject bola = GameObject.Find("Bola2");
        bola.GetComponent<CapturaBolas>();
        bola.transform.position = new Vector3(0f, -3f, 5f);
        Scene.Frame();
        Assert.Equal(tutorial ? 1 : 0, Vivos("Bola2Flecha"));

        bola.SendMessage("OnMouseDown");
        Scene.Frame();

        Assert.Equal(0, Vivos("Bola2Flecha"));
        Assert.Equal(0, Vivos("Bola2"));
        Assert.Equal(1, CaptureManager.BolasPulsadas);
    }

    [Fact]
    public void PhotoButtonTakesThePhotoKeepsItThenOffersToShareIt()
    {
        StartGame();
        Camera.main.transform.position = new Vector3(3f, 4f, -10f);
        GameObject boton = GameObject.Find("CapturarInfo");
        boton.GetComponent<CapturarPantalla>().SendMessage("OnMouseDown");

        // The tap hides the button by scaling it to zero and plays the shutter sound.
        Assert.Equal(Vector3.zero, boton.transform.localScale);
        Assert.Contains("Shutter", GameObject.Find("SoundsManager").GetComponent<AudioSource>().played);
        Frames(4);
        GameObject foto = Scene.Objects.Single(o => o.name == "FotoCapturada(Clone)");
        // The photo is placed at the camera's x and y, in front of it at z 10.
        Assert.Equal(new Vector3(3f, 4f, 10f), foto.transform.position);
        Assert.Same(JuegoManager.TexturaCapturaPantalla, foto.transform.Find("Foto").renderer.material.mainTexture);
        Assert.Equal("Play GuardarFoto", foto.transform.Find("Foto").animation.record.Single());
        // The photo is also kept as encoded image data for sharing.
        byte[] png = JuegoManager.PublicarCapturaPantalla;
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 4, 0, 0, 0, 3, 0 }, png.Take(24));

        // A second tap while the photo shows adds no second photo.
        boton.SendMessage("OnMouseDown");
        Frames(4);
        Assert.Equal(1, Vivos("FotoCapturada(Clone)"));
        // Once the photo is gone, the button is back and a single share alert shows.
        Frames(27);
        Assert.Equal(0, Vivos("FotoCapturada(Clone)"));
        Assert.Equal(1.074142f, boton.transform.localScale.x);
        Assert.Equal(IdiomaManager.GetText("PublicarPantalla"), Text("AlertFbPublicar/Texto"));
        Assert.Single(Scene.Objects, o => o.name == "AlertFbPublicar");
    }
}
