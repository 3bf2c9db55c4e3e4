/*
 * Runs a branching dialogue in which contador is the index of the next line in dialogoCita, and
 * each Next click shows that line and moves on. Reaching one of the choice indexes 3, 9, 20, 26,
 * 33 or 37 stops Next and shows two option buttons whose labels Update fills. Opcion1 and Opcion2
 * either load an ending scene or move contador past the choice and show the following line. Update
 * also switches backgrounds, shows characters and sets the speaker name from contador, jumps from
 * 48 back to 30 and loads BestEnding at 46.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class JuegoDeCitas : MonoBehaviour
{
    /// <summary>
    /// Gate for SiguienteDialogo and the shared block at the end of both option methods; it is
    /// cleared on landing at a choice index and set again by Update whenever contador is off one.
    /// </summary>
    private bool citaProgramada = true;
    public Text textoHistoria;
    public Button botonSiguiente, botonOpcion1, botonOpcion2;
    /// <summary>
    /// These are the objects Update shows and hides at choice indexes, while the Button fields
    /// above only receive the click listeners.
    /// </summary>
    public GameObject boton1, boton2;
    /// <summary>
    /// Index of the next entry to show, not the one on screen, so every comparison in Update is one
    /// ahead of the visible line.
    /// </summary>
    public int contador;
    /// <summary>
    /// Start overwrites whatever the inspector held with the built-in array of 48 entries, indexes
    /// 0 to 47.
    /// </summary>
    public string[] dialogoCita;
    private int indiceDialogo;
    private bool dialogoCompletado;
    public Text Opcion1text, Opcion2text;
    public Text Name;
    /// <summary>
    /// Update only ever activates this sprite, so after Owl's first line it stays visible and just
    /// changes size and position.
    /// </summary>
    public GameObject perritoculon;
    public GameObject Duolingo;
    /// <summary>
    /// Update switches these from contador: escenario1 for 1 to 3, escenario2 for 4 to 38 and
    /// escenario3 for 39 to 46.
    /// </summary>
    public GameObject escenario1, escenario2, escenario3;
    

    // Start is called before the first frame update
    void Start()
    {   
        //Aparición global
        escenario1.SetActive(false);
        escenario2.SetActive(false);
        escenario3.SetActive(false);
        perritoculon.SetActive(false);
        Duolingo.SetActive(false);
        //Creación array de diálogo.
        dialogoCita = new string[] {"Hoy es un día especial. Hoy tendré una cita con mi Perrito Culón.","Aunque puede que sea una broma de mal gusto...","¿Debería ir?","asd"
            ,"Cuando llega la hora de la cita, vas al restaurante de Don Kamarón y esperas nerviosamente.","*Me pregunto cuanto tardará, ya han pasado 10 minutos*.",
            "De repente, ves que un ser bípedo entra por la puerta, pero solo era Duolingo buscando a alguien que no hizo sus clases.",
            "Duolingo se acerca a ti y te pregunta si has visto a cierta persona que no ha efectuado su clase diaria de inglés.","¿Cómo le respondes?","asd"
            ,"Le dices a Duolingo que no has visto a nadie, retirándose a continuación del local.",
            "¿Quién ha podido ser el insensato que se ha atrevido a hacer algo como eso?",
            "Interseccionando el tema tratado por uno de mayor interés general, hay un gran índice de probabilidades de que todo esto se trate de una mera broma.",
            "Antes de abandonar el lugar, un extraño toca tu espalda y te giras. \n\nERA EL PERRITO CULÓN.","Olvidona, ¿ni dos besos ni nada?",
            "!Hola!, que bien que estés aquí ¿Querría su merced sentarse con un servidor?",
            "OwlRevil se sienta delante de ti y comienza una conversación.",
            "Perdón por llegar tarde, estaba huyendo de Duolingo.",
            "¡No hay problema! Me alegra verte.","*¿Cuál podría ser el tema de conversación de mayor interés extraíble para una plática digna de los saberes de mi ídolo concerniente a mis gustos particulares?*",
            "asd"
            ,"Si osara inquirir acerca de las aficiones que soléis cultivar en vuestros momentos de asueto, sería para mí un honor sin parangón. Espero que no os resulte impertinente mi petición, y agradezco de antemano la gentileza con que mi requerimiento sea considerado.",
            "Mis aficiones son: la camaja, la duchaja, la paja, la abuelaja.","Os ruego que me ilustréis sobre el significado de 'abuelaja', término desconocido para mi erudición.",
            "Mejor no lo preguntes. Cambiando de tema, ¿qué es lo que más te gusta hacer?",
            "En el marco de la presente interlocución, ante tan egregia pregunta que se me plantea, anhelo ofrecer una respuesta que pueda ser del todo lisonjera.","asd",
            "Soy un sincero fan del ajedrez tridimensional, y un mero erudito en cuanto a los saberes relacionados con los conceptos de antimateria y distribuciones espaciales se refiere, como podría ser la creación y / o existencia del teseracto en la 4ª dimensión, valga la redundancia.",
            "¡Eso es genial! A mí también me encanta Jojo's. Pillé esa jojoreferencia de la 4ª dimensión, aunque yo prefiero cómo murió Diavolo en la 3ª dimensión, ¿o debería decir bidimensionalmente? ¡Nyo ho ho!.",
            "En este discurrir, el seguidor enaltece la conversación con una exquisita dicción, a diferencia de Owl, cuyo lenguaje vulgar y tosco desentona con la excelencia del coloquio.",
            "Mientras el camarero se acerca a tomar nota de sus pedidos, yo sigo replanteándome el porqué de la elaboración de estos textos.",
            "Sorpréndeme.","*En este instante, procedo a reflexionar sobre qué plato podría complacer mi paladar exquisito y proporcionar una experiencia culinaria única. ¿Qué exquisitez podría elegir para satisfacer mis gustos y necesidades gastronómicas?*",
            "asd"
            ,"Fascinado mi paladar con sublime ansia, solicito la paella de marisco, en aras de satisfacer mi hambre y gozar del exquisito manjar.",
            "Tras haber deleitado mi paladar con tan sublime manjar, el deshonesto Owl sugiere con perspicacia que nuestra partida del establecimiento sea veloz, cual corcel que desafía el viento en su carrera, y así disfrutar del entorno en un cúmulo de sensaciones exquisitas.",
            "¿Cuál es la réplica que le concedo?","asd",
            "*Al escuchar ya, los dos salimos corriendo con presteza.*",
            "¡Ja, ja, ja! Sí que has corrido rápido.","He corrido todo lo necesario para evitar pagar. ¿Qué opinarías si nos dirigimos al parque de atracciones en nuestra próxima oportunidad?",
            "Me encanta la idea, pero pagas tú.","*Sarcasticamente le respondes* \nExcelente mi querido canino, verdaderamente tu sentido del humor es de otro mundo, ¡eres una joya de la comedia!",
            "Con sumo placer observo desde la distancia a Owl siendo llevado en cautiverio por el inigualable Duolingo. ¡Qué gran espectáculo!",
            "La implacable y persistente maestría del señor Duolingo es de tal magnitud que incluso los más evasivos individuos no pueden eludir sus enseñanzas lingüísticas.","asd",
            "Owl, sin darse cuenta de la situación, creyó ciegamente la mentira que le acababan de contar. Quién sabe si esta acción te perjudicará en el futuro."
            ,"Owl, sin darse cuenta de la situación, creyó ciegamente la mentira que le acababan de contar. Quién sabe si esta actitud te perjudicará en el futuro.",
            };




        
        // Asignar eventos a los botones
        botonSiguiente.onClick.AddListener(SiguienteDialogo);
        botonOpcion1.onClick.AddListener(Opcion1);
        botonOpcion2.onClick.AddListener(Opcion2);

        // Mostrar el primer diálogo al inicio
        textoHistoria.text = dialogoCita[contador];
        // With contador at 0, entry 0 is shown and contador becomes 1; two Next clicks then show
        // entries 1 and 2 and stop at the first choice, 3.
        contador += 1;
    }

    // Update is called once per frame
    void Update()
    {
        //Vuelta atrás en el diálogo
        if(contador == 48)
        {
            // The lying branch of choice 26 shows entry 47 and leaves contador at 48, so this
            // sends it to 30 and the story rejoins the main line there; running first means every
            // later check in this frame sees 30.
            contador = 30;
        }

        if(contador == 46)
        {
            // contador reaches 46 only when Next has shown entry 45. LoadScene swaps scenes at the
            // end of the frame, so the rest of this Update still runs once.
            SceneManager.LoadScene("BestEnding");
        }
        //Cambios en los escenarios
        if(contador == 3 || contador == 2 || contador == 1)
        {
            escenario1.SetActive(true);
            
        }
        if(contador >= 4 && contador <= 39)
        {
            escenario1.SetActive(false);
            // The ranges overlap at 39: this block runs first and the next one hides escenario2
            // again, so at 39 only escenario3 stays on.
            escenario2.SetActive(true);
        }

        if(contador >= 39 && contador <= 46)
        {
            escenario2.SetActive(false);
            escenario3.SetActive(true);
        }

        if(contador == 47)
        {
            escenario2.SetActive(true);
            escenario3.SetActive(false);
        }
        //Aparición y desaparición de personajes
        if(contador == 7)
        {
            // Duolingo stays visible from 7 through 11, since nothing hides it until contador
            // reaches 12.
            Duolingo.SetActive(true);
        }
        if(contador >= 12)
        {
            Duolingo.SetActive(false);
        }

        if(dialogoCompletado)
        {
            botonSiguiente.interactable = false;
        }

        //Comprobador para las opciones
        if(contador != 3 && contador != 9 && contador != 20 && contador != 26 && contador != 33 && contador != 37)
        {
            boton1.SetActive(false);
            boton2.SetActive(false);
            // Restoring the gate on every non-choice index is what lets Next work again after an
            // option has moved contador past a choice.
            citaProgramada = true;
        }

        if(contador == 3 || contador == 9 || contador == 20 || contador == 26 || contador == 33 || contador == 37)
        {
            // Each choice index holds an "asd" filler entry that is never shown this way, because
            // a continuing option increments past it first; for example, Opcion2 at 3 makes
            // contador 4, shows entry 4 and leaves it at 5.
            boton1.SetActive(true);
            boton2.SetActive(true);
        }
        

        if(contador == 3)
        {
            Opcion1text.text = "No ir";
            Opcion2text.text = "Ir a la cita con Owl";
        }

        if(contador == 9)
        {
            Opcion1text.text = "Responderle en inglés";
            Opcion2text.text = "Responderle en español";
        }
        
        if(contador == 20)
        {
            Opcion1text.text = "Pedirle el signo del zodiaco";
            Opcion2text.text = "Preguntarle por sus aficiones";
        }

        if(contador == 26)
        {
            Opcion1text.text = "Ser sincero";
            Opcion2text.text = "Mentirle a Owl";
        }

        if(contador == 33)
        {
            Opcion1text.text = "Pedir pasta";
            Opcion2text.text = "Pedir marisco";
        }

        if(contador == 37)
        {
            Opcion1text.text = "Ir con Owl";
            Opcion2text.text = "Quedarte en el restaurante";
        }

        
        //Nombres de todos los personajes en todos los momentos
        if(contador == 1 || contador == 2 || contador == 3 || contador == 5 || contador == 7 || contador == 8 || contador == 9 || contador == 10 || contador == 11 || contador == 14 || contador == 17 || contador == 31 || contador == 44 || contador == 47 || contador == 48 || contador == 30 )
        {
            // An index in none of the three lists keeps the last name set; at 20, for instance,
            // the name stays "Seguidor" from 19.
            Name.text = "Narrador";   
            // The Narrador and Seguidor lines put the sprite back to its smaller size and lower
            // position; only Owl's lines enlarge and raise it.
            perritoculon.transform.localScale = new Vector3(313, 324, 1);
            perritoculon.transform.localPosition = new Vector3(-1597, -143, 1);
        }

        if(contador == 6 || contador == 12 || contador == 16 || contador == 19 || contador == 24 || contador == 26 || contador == 33 || contador == 37 || contador == 41 || contador == 43 || contador == 45)
        {
            Name.text = "Seguidor";   
            perritoculon.transform.localScale = new Vector3(313, 324, 1);
            perritoculon.transform.localPosition = new Vector3(-1597, -143, 1);
        }

        if(contador == 15 || contador == 18 || contador == 23 || contador == 25 || contador == 29 || contador == 32 || contador == 40 || contador == 42)
        {
            Name.text = "OwlRevil";
            // This is the only place perritoculon is activated, so Owl's first line at 15 makes it
            // visible and no later branch hides it.
            perritoculon.SetActive(true);
            perritoculon.transform.localScale = new Vector3(340, 350, 1);
            perritoculon.transform.localPosition = new Vector3(-1597, -84, 1);
        }
        
        

       
    }
    

    /// <summary>
    /// The checks run in ascending order, and each continuing branch moves contador to a value no
    /// later check matches (26 to 27, 37 to 38), so one click takes at most one branch.
    /// </summary>
    public void Opcion1()
    {
        //Final malo
        if(contador == 3)
        {
            // Because the scene changes only at the end of the frame, the lines below still run;
            // clearing the gate keeps the shared block at the end from replacing this text with a
            // dialogue line.
            SceneManager.LoadScene("badending1");
            textoHistoria.text = "Decides no ir a la cita. ¿Qué podría haber pasado si hubieras ido?";
            citaProgramada = false;
        }

        //Respuesta en inglés

        if(contador == 9)
        {
            SceneManager.LoadScene("badending2");
        }

        if(contador == 20)
        {
            textoHistoria.text = "Le preguntas su signo del zodiaco, Owl te pone una cara de asco y se aleja corriendo";
            citaProgramada = false;

            SceneManager.LoadScene("badending3");
                
        }
        //Continua la cita
        if(contador == 26)
        {
            citaProgramada = true;
            // Moving to 27 skips the filler at 26, and the shared block then shows entry 27 and
            // leaves contador at 28.
            contador += 1;
        }
        //Pides comida fea sin pagar
        if(contador == 33)
        {
            SceneManager.LoadScene("sadending1");
            textoHistoria.text = "Pides espagueti, en un restaurante de marisco, maravilloso, Owl se rie en tu cara, come y se va sin pagar";
            citaProgramada = false;
        }
        //Vas con Owl
        if(contador == 37)
        {
            citaProgramada = true;
            // The shared block shows entry 38 and leaves contador at 39, where Update switches to
            // escenario3.
            contador += 1;
        }



        // A choice that goes on shows the line at the new index and moves past it; an ending keeps
        // its own text.
        if (citaProgramada)
        {
            textoHistoria.text = dialogoCita[contador];
            contador += 1;
        }
    }

    /// <summary>
    /// This has the same order and shape as Opcion1, but every branch here continues except the one
    /// at 37, which loads an ending.
    /// </summary>
    public void Opcion2()
    {
        //Owl llega a la mesa
        if(contador == 3)
        {
            citaProgramada = true;
            contador += 1;
        }
        //Seguimos la entrevista
        if(contador == 9)
        {
            citaProgramada = true;
            contador += 1;
        }
        //Creciendo una amistad
        if(contador == 20)
        {
            citaProgramada = true;
            contador += 1;
        }
        //Continuas la cita
        if(contador == 26)
        {
            citaProgramada = true;
            // Here the shared block shows entry 47 and sets contador to 48, which Update's first
            // check turns into 30 on the next frame.
            contador = 47;
        }
        //Pides marisco
        if(contador == 33)
        {
            citaProgramada = true;
            contador += 1;
        }
        //Final de la entrevista
        if(contador == 37)
        {
            SceneManager.LoadScene("Normalending1");
            // With the gate cleared the shared block is skipped, so the dialogue text stays
            // unchanged while the scene loads.
            citaProgramada = false;
            Opcion2text.text = "Quedarte en el restaurante";
           
        }

        




        if (citaProgramada)
        {
            textoHistoria.text = dialogoCita[contador];
            contador += 1;
        }
    }

    /// <summary>
    /// Shows the entry at contador and advances it, then stops at a choice index. The click that
    /// shows a question line (2, 8, 19, 25, 32 or 36) is therefore the last one accepted until an
    /// option is taken.
    /// </summary>
    public void SiguienteDialogo()
    {
        // Verificar si el diálogo ya se completó
        if (dialogoCompletado)
        {
            return;
        }
        

        if (citaProgramada)
        {
            // Mostrar la secuencia de diálogos de citas
            textoHistoria.text = dialogoCita[contador];
            contador += 1;
        }

        // Verificar si llegaste a un punto donde necesitas elegir una opción
        if (contador == 3 || contador == 9 || contador == 20 || contador == 26 || contador == 33 || contador == 37)
        {
            citaProgramada = false;
        }

    }
}
