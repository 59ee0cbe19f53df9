/*
 * Shows one random challenge for the round's loser and winner, then returns to game selection. On
 * Start it counts the round in Main, draws a category among those whose flag in Main is on, draws
 * an index within that category and writes the matching text into the UI Text, in Spanish when
 * languageSelected is 1 and in English otherwise. Every text is built from Main's looserName and
 * winnerName wrapped in colour tags. LoadNextScene, called from the UI, shows an interstitial
 * every fourth round before going back to game selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main.instance must already exist when this scene starts; Main keeps itself alive across scene
/// loads, so it persists from the first scene.
/// </summary>
public class RetoManager : MonoBehaviour {

    /// <summary>
    /// Every Display method overwrites this; the texts carry colour tags, so the Text must render
    /// rich text or the tags appear literally.
    /// </summary>
    public Text texto;
    /// <summary>
    /// Cached in Start from Main.instance; CheckResult and all Display methods read it, so none of
    /// them can run before Start has assigned it.
    /// </summary>
    Main main;

    /// <summary>
    /// Passed to PoolParticles.LaunchGameObject with this object's position and rotation just
    /// before an interstitial is shown.
    /// </summary>
    public GameObject buttonSound;

    // Use this for initialization
    void Start()
    {
        // Must come before the draw loop, because CheckResult reads the category flags through
        // this field.
        main = Main.instance;

        //Suma un juego para el proximo interstitial
        main.gamesNumber++;

        // r survives the loop: the switch below reuses r % 4, so the category shown is the same
        // one CheckResult approved.
        int r;
        // Draws until r % 4 names an enabled category. Random.Range(0, 100) with ints yields 0 to
        // 99, and each remainder 0 to 3 occurs exactly 25 times, so every enabled category is
        // equally likely. Example: r = 57 gives 1 (EROTIC); with c_erotic false the loop draws
        // again, and r = 42 gives 2 (TRUE), accepted if c_hit is true. At least one of the four
        // flags must be true, since otherwise no draw is accepted and the loop does not end.
        do
        {
            r = Random.Range(0, 100);
        }
        while (!CheckResult(r % 4));

        // The remainder equals the Challenges enum values 0 to 3, which is why each case casts the
        // enum to int; each case draws an index and hands it to the matching Display method.
        switch (r % 4)
        {
            case (int)Main.Challenges.DRUNK:
                // Remainders of 0 to 99 by 12 give 0 to 11, one per drunk text; indexes 0 to 3
                // arise 9 times in 100 and 4 to 11 arise 8 times.
                int rd = Random.Range(0, 100) % 12;
                DisplayDrunkChallenge(rd);
                break;
            case (int)Main.Challenges.EROTIC:
                // Remainders by 11 give 0 to 10, one per erotic text; index 0 arises 10 times in
                // 100 and each other index 9 times.
                int re = Random.Range(0, 100) % 11;
                DisplayEroticChallenge(re);
                break;
            case (int)Main.Challenges.TRUE:
                // Remainders by 20 give 0 to 19, one per truth question, each arising exactly 5
                // times in 100.
                int rt = Random.Range(0, 100) % 20;
                DisplayTrueChallenge(rt);
                break;
            case (int)Main.Challenges.CRAZY:
                // Remainders by 4 give 0 to 3, each arising 25 times in 100.
                int rc = Random.Range(0, 100) % 4;
                DisplayCrazyChallenge(rc);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Called from the UI to leave the challenge screen; Start has already counted this round in
    /// gamesNumber before the player can press anything.
    /// </summary>
    public void LoadNextScene()
    {
        // Because Start increments first, the ad shows on rounds that bring gamesNumber to 3, 7,
        // 11 and so on. Starting from 0 in Main.Start, the third challenge makes it 3 and 3 % 4 ==
        // 3 shows the ad; the fourth makes it 4, giving 0, and goes straight on.
        if (main.gamesNumber % 4 == 3)
        {
            // The pooled sound is launched only on ad rounds; on other rounds this method launches
            // none.
            PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
            // Uses the interstitial Main prepared in SetUpInterstitial; the scene load below is
            // not conditioned on the ad.
            main.Showinterstitial();
        }

        // Goes through Main's scene map rather than a scene name, so the name string lives in one
        // place.
        main.LoadScene(Main.Scenes.GameSelection);
    }

    /// <summary>
    /// Returns true only when i is a Challenges value whose flag in Main is on, with TRUE gated by
    /// c_hit. Any other i, including values outside 0 to 3, falls through to false. Takes an int so
    /// the draw loop can pass a remainder directly.
    /// </summary>
    public bool CheckResult(int i)
    {
        switch (i)
        {
            case (int)Main.Challenges.DRUNK:
                if (main.c_drunk)
                    return true;
                break;
            case (int)Main.Challenges.EROTIC:
                if (main.c_erotic)
                    return true;
                break;
            case (int)Main.Challenges.TRUE:
                if (main.c_hit)
                    return true;
                break;
            case (int)Main.Challenges.CRAZY:
                if (main.c_crazy)
                    return true;
                break;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Crazy challenges in which the winner acts on the loser; Start passes an index from 0 to 3.
    /// </summary>
    private void DisplayCrazyChallenge(int _index)
    {
        // Language 1 selects the Spanish texts and every other value gets English; each Display
        // method opens with the same test, reading Main.instance, which is the same object as
        // main.
        if (Main.instance.languageSelected == 1)
        {
            switch (_index)
            {
                // Names are read from Main when the text is built, so they must be set before this
                // scene starts; an empty name leaves only an empty colour tag pair before the
                // comma.
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, deja que <color=#00ffffff>" + main.winnerName + "</color> envie un mensaje a tu ex.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, deja que <color=#00ffffff>" + main.winnerName + "</color> cuelgue lo que quiera en cualquiera de tus redes sociales.";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, di lo que <color=#00ffffff>" + main.winnerName + "</color> te diga que digas.";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, deja que <color=#00ffffff>" + main.winnerName + "</color> te de una bofetada.";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
            }
        }
        else
        {
            switch (_index)
            {
                // Same index order as the Spanish branch, so a given index shows the same
                // challenge in either language.
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, let <color=#00ffffff>" + main.winnerName + "</color> send a message to your ex girlfriend.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, let <color=#00ffffff>" + main.winnerName + "</color> post whatever he wants on any of your social networks.";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, say what <color=#00ffffff>" + main.winnerName + "</color> tells you to say.";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, let <color=#00ffffff>" + main.winnerName + "</color> give you a slap.";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>";
                    break;
            }
        }
    }

    /// <summary>
    /// Truth questions for the loser; Start passes an index from 0 to 19.
    /// </summary>
    private void DisplayTrueChallenge(int _index)
    {
        if (Main.instance.languageSelected == 1)
        {
            switch (_index)
            {
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Con quién tendrías relaciones sexuales, con la persona que está a tu derecha o con la que está a tu izquierda?";
                    break;
                case 1:
                    // Questions 1, 4 and 6 also insert the winner's name; the rest use only the
                    // loser's.
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Te gusta <color=#00ffffff>" + main.winnerName + "</color>?";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Has sentido atracción sexual por alguien presente?";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Te has masturbado alguna vez en algún lugar que no sea tu casa?";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Has traicionado alguna vez a <color=#00ffffff>" + main.winnerName + "</color>? (Sin dar explicaciones) ";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Has puesto alguna vez los cuernos?";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Serías capaz de mentir a <color=#00ffffff>" + main.winnerName + "</color> por propio beneficio?";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Te acostarías con la pareja de alguno de tus amigos aquí presentes?";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Has robado alguna vez algo con un valor superior a 50 euros?";
                    break;
                case 9:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Alguna vez has dicho algo para aparentar ser más inteligente?";
                    break;
                case 10:
                    // Compares the loser's name exactly and case-sensitively with one hard-coded
                    // name; for that name a different question replaces the usual one. The English
                    // branch makes the same check at the same index.
                    if (main.looserName != "Sam")
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color>, di el nombre de la persona de la cual hayas estado más enamorad@ en tu vida.";
                    }
                    else
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Has robado alguna vez algo con importe superior a 50 euros? ;D";
                    }
                    break;
                case 11:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Cual es la cosa más vergonzosa que has hecho por el sexo?";
                    break;
                case 12:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Dejarías a tu pareja por 10 millones de euros?";
                    break;
                case 13:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Que harías si fueras del sexo opuesto durante un mes?";
                    break;
                case 14:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿A quien besarías de todo el mundo si tuvieras la oportunidad?";
                    break;
                case 15:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Si pudieras ser otra persona durante un día, quien serías?";
                    break;
                case 16:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Qué harías si fueras invisible durante un día?";
                    break;
                case 17:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Cuál ha sido tu mejor experiencia sexual o erótica?";
                    break;
                case 18:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Dejarías a tu pareja por 10 millones de Dólares?";
                    break;
                case 19:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Qué es lo más cruel que has hecho a alguien?";
                    break;
                default:
                    texto.text = "Error de programación, te salvas!!!!";
                    break;
            }
        }
        else
        {
            // English questions in the same index order as the Spanish ones, including the name
            // check at index 10.
            switch (_index)
            {
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, With whom would you have sex, with the person on your right or with the one on your left?";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Do you like <color=#00ffffff>" + main.winnerName + "</color>?";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you felt sexual attraction for someone present?";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you ever masturbated anywhere other than your home?";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you ever betrayed <color=#00ffffff>" + main.winnerName + "</color>? (Without giving explanations) ";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you ever been unfaithful to your partner?";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Would you be able to lie to <color=#00ffffff>" + main.winnerName + "</color> for your own benefit?";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Would you have sex with the couple of one of your friends here?";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you ever stolen something with a value greater than 50 euros?";
                    break;
                case 9:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Have you ever said something to seem smarter?";
                    break;
                case 10:
                    if (main.looserName != "Sam")
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color>, Say the name of the person you have been most in love with in your life.";
                    }
                    else
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color>, ¿Have you ever stolen something with a value greater than 50 euros? ;D";
                    }
                    break;
                case 11:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What is the most embarrassing thing you have done for sex?";
                    break;
                case 12:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Would you leave your partner for 10 million euros?";
                    break;
                case 13:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What would you do if you were of the opposite sex for a month?";
                    break;
                case 14:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Who would you kiss from around the world if you had the chance?";
                    break;
                case 15:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, If you could be someone else for a day, who would you be?";
                    break;
                case 16:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What would you do if you were invisible for a day?";
                    break;
                case 17:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What has been your best sexual or erotic experience?";
                    break;
                case 18:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, Would you leave your partner for 10 million dollars?";
                    break;
                case 19:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What is the most cruel thing you have done to someone?";
                    break;
                default:
                    texto.text = "Programming error, you save this time!!!!";
                    break;
            }
        }
    }

    /// <summary>
    /// Erotic challenges; Start passes an index from 0 to 10. Every text addresses the loser, and
    /// all but indexes 6, 8, 9 and 10 also name the winner.
    /// </summary>
    private void DisplayEroticChallenge(int _index)
    {
        if (Main.instance.languageSelected == 1)
        {
            switch (_index)
            {
                case 0:
                    // Each text joins literal pieces with the two names; a name containing tag
                    // characters would be read by the rich-text renderer as markup.
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, besa el cuello de <color=#00ffffff>" + main.winnerName + "</color> durante el tiempo que tú decidas.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, besa la parte del cuerpo que <color=#00ffffff>" + main.winnerName + "</color> decida.";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, susurra al oído de <color=#00ffffff>" + main.winnerName + "</color> algo muy excitante.";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, besa a <color=#00ffffff>" + main.winnerName + "</color> en los labios, la lengua es cosa vuestra ;D";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, acaricia de forma erótica la parte que tú elijas de <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, susurra al oído de <color=#00ffffff>" + main.winnerName + "</color>, lo que te más te ponga en este mundo.";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, con cuales de los presentes tendrías relaciones sexuales? (Debes elegir por lo menos un@)";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, deja que <color=#00ffffff>" + main.winnerName + "</color> te toque el culo (él/ella decide cuanto tiempo ;D)";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, cuál es tu categoría porno favorita?";
                    break;
                case 9:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, con cuales de los presentes NUNCA tendrías relaciones sexuales?";
                    break;
                case 10:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, cuenta una anécdota sexual o picante divertida que te haya ocurrido.";
                    break;
                default:
                    texto.text = "Error de programación, te salvas!!!!";
                    break;
            }
        }
        else
        {
            // English texts in the same index order as the Spanish ones.
            switch (_index)
            {
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, kiss the neck of <color=#00ffffff>" + main.winnerName + "</color> during the time you decide.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, kiss the part of the body that <color=#00ffffff>" + main.winnerName + "</color> decides.";
                    break;
                case 2:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, whisp in the ear of <color=#00ffffff>" + main.winnerName + "</color> something very exiting.";
                    break;
                case 3:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, kiss <color=#00ffffff>" + main.winnerName + "</color> the tongue is a valid option ;D";
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, caresses erotically the part you choose from <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, whisp in the ear of <color=#00ffffff>" + main.winnerName + "</color>, what excites you the most in this world.";
                    break;
                case 6:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, with which people here would you have sex? (You must choose at least one)";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, let <color=#00ffffff>" + main.winnerName + "</color> touch your ass (he / she decides how long ;D)";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, What is your favorite porn category?";
                    break;
                case 9:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, with which of the present would you NEVER have sex?";
                    break;
                case 10:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, tell a funny sexual or spicy anecdote that happened to you.";
                    break;
                default:
                    texto.text = "Programming error, you save this time!!!!";
                    break;
            }
        }
    }

    /// <summary>
    /// Drinking challenges; Start passes an index from 0 to 11. Unlike the other lists, two entries
    /// depend on more than the index: 3 on the erotic flag and 9 on a fresh random draw.
    /// </summary>
    private void DisplayDrunkChallenge(int _index)
    {
        if (Main.instance.languageSelected == 1)
        {
            switch (_index)
            {
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color> debe beber:\n\n - O un chupito.\n - O un trago de la botella.\n - O un buen trago de su bebida.\n\n Lo que <color=#00ffffff>" + main.winnerName + "</color> elija.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, estás sentenciado a beber cada vez que digas la palabra clave que decidirá <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 2:
                    // A third colour marks a warning header, split from the body by a blank line
                    // made with two newlines; the same layout opens the mixed text at index 3.
                    texto.text = "<color=#ffd700ff>DANGER!!!</color>\n\n<color=#ff3333>" + main.looserName + "</color> beberá de la botella tanto como <color=#00ffffff>" + main.winnerName + "</color> le dé de beber.";
                    break;
                case 3:
                    // Reads c_erotic although this is the drinking category: with erotic
                    // challenges on, the mixed body-drinking text is shown, otherwise a plain
                    // drinking rule. The English branch makes the same choice at index 3.
                    if (main.c_erotic)
                    {
                        texto.text = "<color=#ffd700ff>MIX!!!</color>\n\n<color=#ff3333>" + main.looserName + "</color> bebe usando de medio el cuerpo de la persona que elija <color=#00ffffff>" + main.winnerName + "</color>.\nPor ejemplo:\n\n <color=#00ffffff>" + main.winnerName + "</color>: Moja el cuello de 'X' jugador con bebida y límpiaselo con la boca.";
                    }
                    else
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color> bebe la mitad de lo que sería la copa llena, en el caso de que quede menos de eso, llénalo hasta que haya suficiente";
                    }
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color> bebe un trago directo de la botella, acto seguido, cuenta un secreto que muy pocos sepan sobre ti. Tienes 3 minutos para pensar, si no explicas nada o los demás jugadores valoran que no es válido, bebe y además acepta el reto que te imponga <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 5:
                    // The winner is addressed here rather than the loser, and the two names carry
                    // each other's usual colours.
                    texto.text = "<color=#ff3333>" + main.winnerName + "</color>, intenta hacer reir a <color=#00ffffff>" + main.looserName + "</color> en menos de 1 minuto, si lo consiges, él beberá, sino, tú lo harás.";
                    break;
                case 6:
                    // The winner is addressed first, and each name keeps its usual colour.
                    texto.text = "<color=#00ffffff>" + main.winnerName + "</color>, describe una película a <color=#ff3333>" + main.looserName + "</color> sin decir ningún nombre relevante, si no lo consigues en menos de 15 segundos, los dos bebeis";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, bebe un trago por cada persona diferente con la que hayas tenido sexo / sexo oral.";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, elige entre beber o hacer lo que <color=#00ffffff>" + main.winnerName + "</color> te diga.";
                    break;
                case 9:
                    // Random.Range with int bounds excludes the upper one, so the count shown is 1
                    // to 6; it is drawn each time the text is built, apart from the index draw in
                    // Start.
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, te toca beber...\n" + Random.Range(1, 7) + " tragos!!!!";
                    break;
                case 10:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, te toca beber por cada vez que te hayas tocado en los últimos 7 días.";
                    break;
                case 11:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, te toca beber por cada vez que te hayan pillado tocándote o haciéndolo con alguien.";
                    break;
                default:
                    texto.text = "Error de programación, te salvas!!!!";
                    break;
            }
        }
        else
        {
            // English texts in the same index order as the Spanish ones, with the same flag test
            // at index 3.
            switch (_index)
            {
                case 0:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color> must drink:\n\n - O a shot.\n - O a gulp from the bottle.\n - O a good shot of your drink.\n\n What <color=#00ffffff>" + main.winnerName + "</color> choose.";
                    break;
                case 1:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, you are sentenced to drink every time you say the key word that will decide <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 2:
                    texto.text = "<color=#ffd700ff>DANGER!!!</color>\n\n<color=#ff3333>" + main.looserName + "</color> will drink from the bottle as much as <color=#00ffffff>" + main.winnerName + "</color> give you to drink.";
                    break;
                case 3:
                    if (main.c_erotic)
                    {
                        texto.text = "<color=#ffd700ff>MIX!!!</color>\n\n<color=#ff3333>" + main.looserName + "</color> drink using the body of the person that chooses <color=#00ffffff>" + main.winnerName + "</color>.\nFor example:\n\n <color=#00ffffff>" + main.winnerName + "</color>: Wet the neck of 'X' player with drink and clean it with your mouth.";
                    }
                    else
                    {
                        texto.text = "<color=#ff3333>" + main.looserName + "</color> drink half of what the full cup would be, in case it's less than that, fill it until there is enough";
                    }
                    break;
                case 4:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color> Drink a shot straight from the bottle, then tell a secret that very few people know about you. You have 3 minutes to think, if you do not explain anything or the other players consider it is not valid, drink and also accept the challenge imposed on you <color=#00ffffff>" + main.winnerName + "</color>.";
                    break;
                case 5:
                    texto.text = "<color=#ff3333>" + main.winnerName + "</color>, try to make laugh <color=#00ffffff>" + main.looserName + "</color> in less than 1 minute, if you get it, he will drink, otherwise, you will.";
                    break;
                case 6:
                    texto.text = "<color=#00ffffff>" + main.winnerName + "</color>, describe a film to <color=#ff3333>" + main.looserName + "</color> without saying any relevant name, if you don't get it in less than 15 seconds, both MUST drink";
                    break;
                case 7:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, drink a shot for each different person with whom you have had sex / oral sex.";
                    break;
                case 8:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, choose between drinking or doing what <color=#00ffffff>" + main.winnerName + "</color> tells you.";
                    break;
                case 9:
                    // Same 1 to 6 draw as the Spanish index 9, made independently.
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, you MUST drink...\n" + Random.Range(1, 7) + " Shots!!!!";
                    break;
                case 10:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, you MUST drink a shot for every time you've masturbated in the last 7 days.";
                    break;
                case 11:
                    texto.text = "<color=#ff3333>" + main.looserName + "</color>, you MUST drink a shot for every time you have been caught masturbating or having sex with someone.";
                    break;
                default:
                    texto.text = "Programming error, you save this time!!!!";
                    break;
            }
        }
    }
}
