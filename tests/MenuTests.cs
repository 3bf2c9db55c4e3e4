/*
 * Checks the menu scripts by building each one on bare objects, wiring the UI components by hand
 * and driving them with Frame, Engine.Run or direct event invokes. Button scripts are judged by
 * the active scene name after a click. Options and saves are judged through PlayerPrefs,
 * AudioListener and Screen. Random pickers are judged by which clip or line they chose.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>Jobs 1, 2, 3, 10, 19 and 22: menus, loading screens, options, saves and random picks.</summary>
public class MenuTests : GameTest
{
    [Theory]
    [InlineData(typeof(start), "pantallacargajuego")]
    [InlineData(typeof(menu), "pantallacargamenu")]
    [InlineData(typeof(Opciones), "pantallacargaoptions")]
    [InlineData(typeof(tienda), "pantallacargatienda")]
    [InlineData(typeof(tiendaskins), "pantallacargaobjetos")]
    [InlineData(typeof(tiendaattacks), "tiendaattacksmain")]
    [InlineData(typeof(tiendaenemy), "tiendaenemy")]
    [InlineData(typeof(Citaboton), "cita")]
    [InlineData(typeof(Retry), "cita")]
    public void SceneButtonLoadsItsScene(Type script, string scene)
    {
        var button = Make<Button>();
        // GetField finds a public field by name, so each listed script must expose a public field
        // named exactly empezarBoton; otherwise GetField returns null and SetValue throws.
        script.GetField("empezarBoton").SetValue(button.gameObject.AddComponent(script), button);
        // The script gets one frame before the click, and the scene must still be "test" after it,
        // so only the click plus another frame may load the expected scene.
        Frame();
        Assert.Equal("test", Scene);

        button.onClick.Invoke();
        Frame();
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void ChangeSceneButtonLoadsItsSceneName()
    {
        var change = Make<changeescenebutton>();
        change.empezarBoton = Make<Button>();
        change.sceneName = "creditos";
        Frame();

        change.empezarBoton.onClick.Invoke();
        Frame();
        Assert.Equal("creditos", Scene);
    }

    [Fact]
    public void SalirQuitsRunningOnApplicationQuitAndSavingPrefs()
    {
        var exit = Make<salir>();
        exit.salirBoton = Make<Button>();
        Make<ceromonedas>();
        PlayerPrefs.SetInt("score", 7);
        Frame();

        exit.salirBoton.onClick.Invoke();
        // Checked with no frame in between, so the quit must happen inside the click handler.
        Assert.True(Engine.HasQuit);

        // After a fresh Boot, reading with a default of -1 must give 0 rather than the 7 set
        // above, so the zero written in this scene must outlast the boot.
        Engine.Boot("menu");
        Assert.Equal(0, PlayerPrefs.GetInt("score", -1));
    }

    [Fact]
    public void LoadingScreenLoadsItsSceneAfterTheDelayNotBefore()
    {
        var loading = Make<changeescene>();
        loading.delay = 2f;
        loading.sceneName = "juego";

        // 1.9 s and then 0.2 s more bracket the 2 s delay.
        Engine.Run(1.9f);
        Assert.Equal("test", Scene);
        Engine.Run(0.2f);
        Assert.Equal("juego", Scene);
    }

    [Fact]
    public void OptionsTakeTheSavedVolumeSaveChangesAndSetTheScreen()
    {
        PlayerPrefs.SetFloat("volumenAudio", 0.3f);
        var music = Make<MusicSlider>();
        music.slider = Make<Slider>();
        music.imagenMute = Make<Image>();
        music.slider.onValueChanged.AddListener(music.ChangeSlider);
        var full = Make<FULLPANTALLA>();
        full.toggle = Make<Toggle>();
        full.toggle.onValueChanged.AddListener(full.ActivarPantallaCompleta);
        Frame();

        // The first frame applies the saved 0.3 to the slider and the listener volume; the mute
        // icon is off here and on at 0 below.
        Assert.Equal(0.3f, music.slider.value);
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.False(music.imagenMute.enabled);
        // The stub Toggle starts on, so false here means FULLPANTALLA switched it off during its
        // first frame.
        Assert.False(full.toggle.isOn);

        // The stub Slider calls its listeners inside the setter, so ChangeSlider has already saved
        // 0 and muted before the next line, with no frame.
        music.slider.value = 0f;
        Assert.Equal(0f, PlayerPrefs.GetFloat("volumenAudio", 1f));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(music.imagenMute.enabled);

        full.toggle.isOn = true;
        Assert.True(Screen.fullScreen);

        // camara sets the screen on its first frame: 1920 by 1080, full screen.
        Make<camara>();
        Frame();
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void MuteIconFollowsTheSavedVolumeWhenTheSliderAlreadyHoldsIt()
    {
        PlayerPrefs.SetFloat("volumenAudio", 1f);
        var music = Make<MusicSlider>();
        music.slider = Make<Slider>();
        // The slider already holds 1, and the stub Slider calls listeners only on a change, so
        // setting 1 again would not reach ChangeSlider; MusicSlider must apply the volume and icon
        // without that callback.
        music.slider.value = 1f;
        music.imagenMute = Make<Image>();
        music.slider.onValueChanged.AddListener(music.ChangeSlider);
        Frame();

        Assert.Equal(1f, AudioListener.volume);
        Assert.False(music.imagenMute.enabled);
    }

    [Fact]
    public void DeleteSavesClearsCoinsPurchasesAndSkins()
    {
        PlayerPrefs.SetInt("score", 50);
        PlayerPrefs.SetInt("skin2", 1);
        PlayerPrefs.SetInt("SavedNumber", 3);
        var item = Make<Comprar>();
        item.button = Make<Button>();
        item.boton = item.button.gameObject;
        item.nombreVariableComprado = "skin2";
        var delete = Make<Button>().gameObject.AddComponent<deletesaves>();
        Frame();
        // With its variable saved as 1, Comprar hides its button on the first frame.
        Assert.False(item.boton.activeSelf);

        delete.GetComponent<Button>().onClick.Invoke();
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("score", 0));
        // Reading with a default of 1 and getting 1 shows that the stored 3 is gone; the button
        // shows again one frame after the click.
        Assert.Equal(1, PlayerPrefs.GetInt("SavedNumber", 1));
        Assert.True(item.boton.activeSelf);
    }

    [Fact]
    public void RandomClipsAndLinesPickOneOfTheirOwn()
    {
        var dialog = Make<VideoPlayer>().gameObject.AddComponent<dialogo>();
        dialog.videos = Enumerable.Range(0, 10).Select(_ => new VideoClip()).ToArray();
        var face = Make<VideoPlayer>().gameObject.AddComponent<emote>();
        face.videos = new[] { new VideoClip(), new VideoClip() };
        var lines = Make<textos>();
        lines.dialogText = Make<Text>();
        lines.dialogos = new[] { "hola", "adios" };
        Frame();

        foreach (var player in new MonoBehaviour[] { dialog, face }.Select(b => b.GetComponent<VideoPlayer>()))
        {
            Assert.True(player.isPlaying);
            Assert.NotNull(player.clip);
        }
        // dialogorandom counts from 1: the clip played is videos[dialogorandom - 1], so with two
        // clips it is 1 or 2.
        Assert.Equal(dialog.videos[dialog.dialogorandom - 1], dialog.GetComponent<VideoPlayer>().clip);
        Assert.Equal(face.videos[face.dialogorandom - 1], face.GetComponent<VideoPlayer>().clip);
        Assert.Contains(lines.dialogText.text, lines.dialogos);
    }

    [Fact]
    public void InfoPanelShowsEntriesOneToTenAndParksTheRest()
    {
        var info = Make<infoobject>();
        info.sprites = Enumerable.Range(0, 10).Select(_ => new Sprite()).ToArray();
        info.coordenadas = Enumerable.Range(0, 10).Select(i => new Vector3(i, 2 * i, 0f)).ToArray();
        info.imagenes = new[] { Make<Image>(), Make<Image>() };
        info.textos = new[] { Make<Text>() };
        info.objetosParaTransportar = new[] { new GameObject("a"), new GameObject("b") };

        // Entries count from 1: entry 3 puts sprites[2] on every image, writes "Texto 3" and moves
        // every object to coordenadas[2] = (2, 4, 0).
        info.CambiarNumero(3);
        Assert.All(info.imagenes, image => Assert.Same(info.sprites[2], image.sprite));
        Assert.Equal("Texto 3", info.textos[0].text);
        Assert.All(info.objetosParaTransportar, o => AssertNear(new Vector3(2, 4, 0), o.transform.position));

        // 11 lies outside one to ten, so every object is parked at (1000, 1000, 0).
        info.CambiarNumero(11);
        Assert.All(info.objetosParaTransportar, o => AssertNear(new Vector3(1000, 1000, 0), o.transform.position));
    }
}
