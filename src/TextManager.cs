/*
 * Supplies the game's on-screen strings in Spanish or English from one static instance. TextLoader
 * components pass a key from the Texts enum to LoadText, which reads
 * Main.instance.languageSelected on each call and returns the Spanish text when it is 1 and the
 * English text for any other value. TextReloader changes that value and asks the loaders to
 * reload, so the language is read fresh on every call rather than cached here.
 */
using UnityEngine;

public class TextManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first TextManager to wake; TextLoader reaches LoadText through it.
    /// </summary>
    public static TextManager instance;

    /// <summary>
    /// Keys for each string, grouped by screen. Unity stores an enum field such as
    /// TextLoader.textToPrint as its integer value, so inserting or reordering members shifts which
    /// text existing loaders show. Each member also needs its own case in LoadText, or it falls to
    /// default and shows an empty label.
    /// </summary>
    public enum Texts
    {
        //MENU MAIN
        SeleccionDeJugadores,
        Sonido,
        Proximamente,

        //MENU GAMES
        SeleccionDeCategoria,
        Borrachos,
        Eroticos,
        Verdad,
        LocosAtrevidos,
        SeleccionaUnaCategoria,
        Juegos,
        /// <summary>
        /// Minigame titles; each has a matching Descripcion key further down.
        /// </summary>
        ClicksRapidos,
        TirarPelotas,
        VelocidadDReaccion,
        ColoresLocos,
        PingPong,
        EsquiveObstaculos,
        PianoExtremo,

        //PLAYISGAME
        GanaJugadorUno,
        GanaJugadorDos,
        Empate,
        /// <summary>
        /// Rule text for each minigame, in the same order as the titles above.
        /// </summary>
        ClicksRapidosDescripcion,
        TirarPelotasDescripcion,
        VelocidadDeReaccionDescripcion,
        ColoresLocosDescripcion,
        PingPongDescripcion,
        EsquiveObstaculosDescripcion,
        PianoExtremoDescripcion,
        ClickParaEmpezar
    }

    /// <summary>
    /// Reference to the shared Main object, whose languageSelected chooses the language; LoadText
    /// overwrites it at the start of every call.
    /// </summary>
    private Main main;

    private void Awake()
    {
        // Keeps the first instance. Nothing here calls DontDestroyOnLoad, so when that object's
        // scene unloads it compares equal to null and the next TextManager to wake takes the slot.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // Destroys the whole GameObject, not just this component, so anything else attached to
            // the duplicate goes with it.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// LoadText sets main as well, so loaders may ask for texts before this Start has run.
    /// </summary>
    private void Start()
    {
        main = Main.instance;
    }


    /// <summary>
    /// Returns the text for _textID in the current language. It needs Main.instance to be set,
    /// because main.languageSelected is read on every path, including default. Example: with
    /// languageSelected 1, Texts.Empate gives "EMPATE!!"; with 2 it gives "DRAW!!".
    /// </summary>
    public string LoadText(Texts _textID)
    {
        // Reading it at call time picks up whatever object Main.instance refers to now, not the
        // one seen when Start ran.
        main = Main.instance;
        // Each case tests languageSelected == 1 for Spanish; every other value, such as 0 or 2,
        // falls to English. The newline escapes inside strings force line breaks in the UI Text.
        switch (_textID)
        {
            case Texts.SeleccionDeJugadores:
                if (main.languageSelected == 1)
                {
                    return "Selección de\nJugadores";
                }
                else return "Player\nSelection";
            case Texts.Sonido:
                if (main.languageSelected == 1)
                {
                    return "Sonido";
                }
                else return "Volume";
            case Texts.Proximamente:
                if (main.languageSelected == 1)
                {
                    return "Próximamente...\n- Nuevo juego de dos jugadores.\n-30 nuevos retos.\n-Mejoras visuales.";
                }
                else return "Coming Soon...\n-New two players game.\n-30 new challenges.\n-Visual updates.";
            case Texts.SeleccionDeCategoria:
                if (main.languageSelected == 1)
                {
                    return "Selección de\nCategoría";
                }
                else return "Category\nSelection";
            case Texts.Borrachos:
                if (main.languageSelected == 1)
                {
                    return "Borrachos";
                }
                else return "Drunk";
            case Texts.Eroticos:
                if (main.languageSelected == 1)
                {
                    return "Eróticos";
                }
                else return "Sexy";
            case Texts.Verdad:
                if (main.languageSelected == 1)
                {
                    return "Verdad";
                }
                else return "Truth";
            case Texts.LocosAtrevidos:
                if (main.languageSelected == 1)
                {
                    return "Locos/Atrevidos";
                }
                else return "Crazy";
            case Texts.SeleccionaUnaCategoria:
                if (main.languageSelected == 1)
                {
                    return "Selecciona Por Lo\nMenos Una Categoria";
                }
                else return "Select At Least\nOne Category";
            case Texts.Juegos:
                if (main.languageSelected == 1)
                {
                    return "JUEGOS";
                }
                else return "GAMES";
            case Texts.ClicksRapidos:
                if (main.languageSelected == 1)
                {
                    return "Clicks Rápidos";
                }
                else return "Fast Clicks";
            case Texts.TirarPelotas:
                if (main.languageSelected == 1)
                {
                    return "Tirar las Pelotas";
                }
                else return "Throw the balls";
            case Texts.VelocidadDReaccion:
                if (main.languageSelected == 1)
                {
                    return "Velocidad de Reacción";
                }
                else return "Speed Reaction";
            case Texts.ColoresLocos:
                if (main.languageSelected == 1)
                {
                    return "Colores Locos";
                }
                else return "Crazy Colours";
            // Both languages share the same title.
            case Texts.PingPong:
                if (main.languageSelected == 1)
                {
                    return "Ping Pong";
                }
                else return "Ping Pong";
            case Texts.EsquiveObstaculos:
                if (main.languageSelected == 1)
                {
                    return "Esquive de Obstáculos";
                }
                else return "Obstacles Dodge";
            case Texts.PianoExtremo:
                if (main.languageSelected == 1)
                {
                    return "Piano Extremo";
                }
                else return "Piano Extreme";
            // Result banners for a two-player round; Empate is the tie case.
            case Texts.GanaJugadorUno:
                if (main.languageSelected == 1)
                {
                    return "GANA EL JUGADOR 1";
                }
                else return "PLAYER 1 WINS";
            case Texts.GanaJugadorDos:
                if (main.languageSelected == 1)
                {
                    return "GANA EL JUGADOR 2";
                }
                else return "PLAYER 2 WINS";
            case Texts.Empate:
                if (main.languageSelected == 1)
                {
                    return "EMPATE!!";
                }
                else return "DRAW!!";
            case Texts.ClicksRapidosDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Consigue más clicks en tu zona que tu rival para ganar.";
                }
                else return "Get more clicks in your area than your opponent to win";
            case Texts.TirarPelotasDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Tira las pelotas al campo rival.\nEl que tenga menos en su campo gana.";
                }
                else return "Throw the balls to your opponent's area.\nThe one with less balls in his area wins.";
            case Texts.VelocidadDeReaccionDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Toca tu parte de la pantalla cuando se de la señal. Darle antes está prohibido.";
                }
                else return "Touch your screen's area when the signal pops up. Touching it before it's prohibited.";
            case Texts.ColoresLocosDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Aparecerá el nombre de un color escrito en un color, si coinciden, pulsa 'Correcto', sino, 'Falso'.";
                }
                else return "The name of a colour will appear written in a certain colour, if they match, press 'Correct', otherwise, 'False'.";
            case Texts.PingPongDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Arrastra la pala para evitar que el otro jugador cuele la pelota en tu lado.";
                }
                else return "Drag your paddle in orther to avoid that the other player scores through your area.";
            case Texts.EsquiveObstaculosDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Esquiva todos los obstáculos que caigan.";
                }
                else return "Dodge all the obstacles that will fall.";
            case Texts.PianoExtremoDescripcion:
                if (main.languageSelected == 1)
                {
                    return "Pulsa las teclas en el momento correcto.";
                }
                else return "Press the keys at the right timing";
            case Texts.ClickParaEmpezar:
                if (main.languageSelected == 1)
                {
                    return "Click Para Empezar";
                }
                else return "Tap To Start";
            // Reached only by an integer cast to Texts that matches no member, since every named
            // key has its own case; both branches return an empty label.
            default:
                if (main.languageSelected == 1)
                {
                    return string.Empty;
                }
                else return string.Empty;
        }
    }
}
