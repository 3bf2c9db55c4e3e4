/*
 * Drives the JuegoDeCitas dating story through its buttons. It checks the story text, choice
 * labels, speaker name, shown characters and sceneries, and the scene each route ends in. The
 * constructor builds one JuegoDeCitas with every UI and scenery field filled, then runs a frame,
 * so each test starts on dialogoCita[0]. Routes are click strings replayed by Play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 18: the dating story, clicked through as a player would.</summary>
public class StoryTests : GameTest
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so each test gets its own story.
    /// </summary>
    readonly JuegoDeCitas cita;

    public StoryTests()
    {
        cita = Make<JuegoDeCitas>();
        cita.textoHistoria = Make<Text>();
        cita.botonSiguiente = Make<Button>();
        cita.botonOpcion1 = Make<Button>();
        cita.botonOpcion2 = Make<Button>();
        // The option buttons' own GameObjects, so their activeSelf shows whether the choices are
        // visible.
        cita.boton1 = cita.botonOpcion1.gameObject;
        cita.boton2 = cita.botonOpcion2.gameObject;
        cita.Opcion1text = Make<Text>();
        cita.Opcion2text = Make<Text>();
        cita.Name = Make<Text>();
        cita.perritoculon = new GameObject("perritoculon");
        cita.Duolingo = new GameObject("Duolingo");
        cita.escenario1 = new GameObject("escenario1");
        cita.escenario2 = new GameObject("escenario2");
        cita.escenario3 = new GameObject("escenario3");
        Frame();
    }

    /// <summary>"s" clicks Siguiente, "1" and "2" the options; a frame runs after each click.</summary>
    void Play(string clicks)
    {
        foreach (char click in clicks)
        {
            // Any character other than 's' or '1' clicks option 2.
            var button = click == 's' ? cita.botonSiguiente : click == '1' ? cita.botonOpcion1 : cita.botonOpcion2;
            button.onClick.Invoke();
            Frame();
        }
    }

    void AssertChoice(string option1, string option2)
    {
        // Both option buttons must be visible, and their labels are compared as a pair.
        Assert.True(cita.boton1.activeSelf && cita.boton2.activeSelf);
        Assert.Equal((option1, option2), (cita.Opcion1text.text, cita.Opcion2text.text));
    }

    /// <summary>
    /// Option 1 at an earlier choice ends the story, while option 2 goes on. Near the end, "2ss2"
    /// gives Normalending1, and "2ss1" followed by seven Siguiente clicks gives BestEnding.
    /// </summary>
    [Theory]
    [InlineData("ss1", "badending1")]
    [InlineData("ss2ssss1", "badending2")]
    [InlineData("ss2ssss2sssssssss1", "badending3")]
    [InlineData("ss2ssss2sssssssss2ssss1sssss1", "sadending1")]
    [InlineData("ss2ssss2sssssssss2ssss2sss2ss2", "Normalending1")]
    [InlineData("ss2ssss2sssssssss2ssss2sss2ss1sssssss", "BestEnding")]
    public void EachRouteEndsInItsEnding(string clicks, string ending)
    {
        Play(clicks);
        Assert.Equal(ending, Scene);
    }

    [Fact]
    public void StoryShowsItsChoicesNamesAndSceneries()
    {
        // Before any click, the text is dialogoCita[0] and the option buttons are hidden.
        Assert.Equal(cita.dialogoCita[0], cita.textoHistoria.text);
        Assert.False(cita.boton1.activeSelf);
        Play("ss");
        AssertChoice("No ir", "Ir a la cita con Owl");
        Assert.Equal("Narrador", cita.Name.text);
        Assert.True(cita.escenario1.activeSelf);

        Play("s");
        Assert.Equal(cita.dialogoCita[2], cita.textoHistoria.text);
        Play("2sss");
        Assert.True(cita.Duolingo.activeSelf);
        Assert.True(cita.escenario2.activeSelf && !cita.escenario1.activeSelf);
        Play("s");
        AssertChoice("Responderle en inglés", "Responderle en español");
        Play("2ssss");
        Assert.Equal("OwlRevil", cita.Name.text);
        Assert.True(cita.perritoculon.activeSelf && !cita.Duolingo.activeSelf);
        Play("sssss");
        AssertChoice("Pedirle el signo del zodiaco", "Preguntarle por sus aficiones");
        Play("2ssss");
        AssertChoice("Ser sincero", "Mentirle a Owl");
        Play("1sssss");
        AssertChoice("Pedir pasta", "Pedir marisco");
        Play("2ss");
        AssertChoice("Ir con Owl", "Quedarte en el restaurante");
        Play("1s");
        Assert.True(cita.escenario3.activeSelf && !cita.escenario2.activeSelf);
    }

    [Fact]
    public void AChoiceThatGoesOnIsFollowedByTheNextLine()
    {
        // Option 2 at the first choice shows dialogoCita[4], and one Siguiente click then moves to
        // dialogoCita[5].
        Play("ss2");
        Assert.Equal(cita.dialogoCita[4], cita.textoHistoria.text);
        Play("s");
        Assert.Equal(cita.dialogoCita[5], cita.textoHistoria.text);
    }

    [Fact]
    public void AChoiceThatEndsTheStoryKeepsItsText()
    {
        // Option 1 at the first choice must leave its ending line on screen after the frame.
        Play("ss1");
        Assert.Equal("Decides no ir a la cita. ¿Qué podría haber pasado si hubieras ido?", cita.textoHistoria.text);
    }
}
