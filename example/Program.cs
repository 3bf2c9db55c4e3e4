// The start: does the engine's part for the scene "cita" (src/JuegoDeCitas.cs) on the engine
// stand-in: builds the scene's objects, runs its frames, and reads clicks from standard input.
// An empty line clicks Siguiente; "1" and "2" click the option buttons while they are shown.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const float frame = 1f / 60f;
Engine.Boot("cita");

var cita = Make<JuegoDeCitas>("JuegoDeCitas");
cita.textoHistoria = Make<Text>("TextoHistoria");
cita.botonSiguiente = Make<Button>("Siguiente");
cita.botonOpcion1 = Make<Button>("Opcion1");
cita.botonOpcion2 = Make<Button>("Opcion2");
cita.boton1 = cita.botonOpcion1.gameObject;
cita.boton2 = cita.botonOpcion2.gameObject;
cita.Opcion1text = Make<Text>("Opcion1Text");
cita.Opcion2text = Make<Text>("Opcion2Text");
cita.Name = Make<Text>("Name");
cita.perritoculon = new GameObject("perritoculon");
cita.Duolingo = new GameObject("Duolingo");
cita.escenario1 = new GameObject("escenario1");
cita.escenario2 = new GameObject("escenario2");
cita.escenario3 = new GameObject("escenario3");

Engine.Frame(frame);
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line == "")
    {
        cita.botonSiguiente.onClick.Invoke();
    }
    else if (line == "1" && cita.boton1.activeSelf)
    {
        cita.botonOpcion1.onClick.Invoke();
    }
    else if (line == "2" && cita.boton2.activeSelf)
    {
        cita.botonOpcion2.onClick.Invoke();
    }
    Engine.Frame(frame);
    string scene = SceneManager.GetActiveScene().name;
    if (scene != "cita")
    {
        Console.WriteLine(cita.textoHistoria.text);
        Console.WriteLine("== " + scene + " ==");
        return;
    }
    Show();
}

// What a player sees: the name and the story line, and the two options while they are shown.
void Show()
{
    Console.WriteLine();
    Console.WriteLine(cita.Name.text + ": " + cita.textoHistoria.text);
    if (cita.boton1.activeSelf)
    {
        Console.WriteLine("  1) " + cita.Opcion1text.text + "    2) " + cita.Opcion2text.text);
    }
}

static T Make<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();
