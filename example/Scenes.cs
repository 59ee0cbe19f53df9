// The engine's part that Unity's scene files play: each scene that Main.LoadScene names is built in
// code, the plainest objects that let its scripts run. There is no art: a Text or an Image stands
// for each picture.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene and the prefabs its scripts launch.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These prefabs are made once, when the class's static fields are initialized, and not on each
    /// scene load, so every scene built later hands its scripts these same prefab objects. Fields
    /// initialize in the order written, each through Engine.MakePrefab.
    /// </summary>
    static readonly GameObject buttonSound = Sound("ButtonSound");
    static readonly GameObject clickSound = Sound("ClickSound");
    static readonly GameObject impactSound = Sound("ImpactSound");
    static readonly GameObject explosionSound = Sound("ExplosionSound");
    static readonly GameObject correctSound = Sound("CorrectSound");
    static readonly GameObject wrongSound = Sound("WrongSound");
    static readonly ParticleSystem sparks = Particles("Sparks");
    static readonly ParticleSystem impact = Particles("Impact");
    static readonly ParticleSystem buttonDisappear = Particles("ButtonDisappear");
    static readonly ParticleSystem wrongButton = Particles("WrongButton");
    static readonly GameObject explosion = Explosion();
    static readonly ObstacleMovement obstacle = Obstacle();
    static readonly GHObstacleMovement note = Note();

    /// <summary>
    /// Each scene name is paired with the method that builds it. The "VelocidadDeReacción" key
    /// keeps its accent while the builder's name drops it, so a caller must use the accented
    /// spelling.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("01_LanguageSelection", LanguageSelection);
        Engine.RegisterScene("02_PlayerSelection", PlayerSelection);
        Engine.RegisterScene("03_CategorySelection", CategorySelection);
        Engine.RegisterScene("04_GameSelection", GameSelection);
        Engine.RegisterScene("05_Reto", Reto);
        Engine.RegisterScene("FastClicks", FastClicks);
        Engine.RegisterScene("TirarPelotas", TirarPelotas);
        Engine.RegisterScene("VelocidadDeReacción", VelocidadDeReaccion);
        Engine.RegisterScene("ColoresLocos", ColoresLocos);
        Engine.RegisterScene("Pong", Pong);
        Engine.RegisterScene("Dodge", Dodge);
        Engine.RegisterScene("GuitarHero", GuitarHero);
    }

    static void LanguageSelection()
    {
        Obj("LanguageSelection").AddComponent<LanguageSelection>();
    }

    /// <summary>
    /// The main menu: eight player entries 110 apart, options, and the menu's buttons.
    /// </summary>
    static void PlayerSelection()
    {
        // Entries stand 110 apart from y = 600 down, so Player1 is at 600 and Player8 at 600 - 770
        // = -170.
        GameObject manager = Obj("PlayerSelection");
        PlayerSelectionFunctions players = manager.AddComponent<PlayerSelectionFunctions>();
        players.buttonSound = buttonSound;
        players.playerButtons = new GameObject[8];
        for (int i = 0; i < players.playerButtons.Length; i++)
        {
            players.playerButtons[i] = Obj("Player" + (i + 1), 0, 600 - 110 * i);
            players.playerButtons[i].AddComponent<PlayerName>();
            // The field must be a child named "InputField": SaveNames.SaveName reads PlayerName
            // from transform.parent, and the example finds the field with
            // transform.Find("InputField").
            GameObject field = Obj("InputField", 0, 0, players.playerButtons[i].transform);
            field.AddComponent<InputField>();
            field.AddComponent<SaveNames>();
        }
        manager.AddComponent<AddPlayerButtonManager>().addButton = Obj("AddPlayer");

        Text title = Label("Title", TextManager.Texts.SeleccionDeJugadores);
        ColorThings colorThings = title.gameObject.AddComponent<ColorThings>();
        colorThings.gradient = new Gradient();
        colorThings.gradient.end = Color.red;
        colorThings.speed = 0.5f;
        Text comingSoon = Label("ComingSoon", TextManager.Texts.Proximamente);

        OptionsButton options = Obj("Options").AddComponent<OptionsButton>();
        options.buttonSound = buttonSound;
        options.optionsPannel = Obj("OptionsPanel").AddComponent<Image>();
        Transform panel = options.optionsPannel.transform;
        Text volume = Label("Sound", TextManager.Texts.Sonido, panel);
        Slider slider = Obj("SoundSlider", 0, 0, panel).AddComponent<Slider>();
        slider.gameObject.AddComponent<SoundSlider>().soundSlider = slider;
        // These three labels were made with the TextLoader overload of Label, so GetComponent
        // finds a loader on each; a Label made without a text has none.
        Obj("Language", 0, 0, panel).AddComponent<TextReloader>().textsToReload = new[] { title.GetComponent<TextLoader>(), comingSoon.GetComponent<TextLoader>(), volume.GetComponent<TextLoader>() };

        Obj("Instagram").AddComponent<OpenInstagram>();
        Obj("Buttons").AddComponent<ButtonsFunctions>();
        Obj("RewardedVideo").AddComponent<PlayVideoReward>();
    }

    static void CategorySelection()
    {
        CategorySelectionManager manager = Obj("CategorySelection").AddComponent<CategorySelectionManager>();
        manager.t_drunk = Obj("TickDrunk");
        manager.t_erotic = Obj("TickErotic");
        manager.t_hit = Obj("TickTrue");
        manager.t_crazy = Obj("TickCrazy");
        // The manager gets the warning's GameObject, not the Text.
        manager.text = Label("Warning", TextManager.Texts.SeleccionaUnaCategoria).gameObject;
        manager.buttonSound = buttonSound;
        Labels(TextManager.Texts.SeleccionDeCategoria, TextManager.Texts.Borrachos, TextManager.Texts.Eroticos, TextManager.Texts.Verdad, TextManager.Texts.LocosAtrevidos);
    }

    static void GameSelection()
    {
        Obj("GameSelection").AddComponent<GameSlectionManager>().buttonSound = buttonSound;
        Labels(TextManager.Texts.Juegos, TextManager.Texts.ClicksRapidos, TextManager.Texts.TirarPelotas, TextManager.Texts.VelocidadDReaccion, TextManager.Texts.ColoresLocos, TextManager.Texts.PingPong, TextManager.Texts.EsquiveObstaculos, TextManager.Texts.PianoExtremo);
    }

    static void Reto()
    {
        RetoManager manager = Obj("RetoManager").AddComponent<RetoManager>();
        // A plain Label with no TextLoader, so nothing here sets its text; the example reads
        // texto.text after RetoManager has filled it.
        manager.texto = Label("Reto");
        manager.buttonSound = buttonSound;
        Obj("Buttons").AddComponent<ButtonsFunctions>();
    }

    /// <summary>
    /// The players' tap areas are buttons that call PuntoJugadorUno and PuntosJugadorDos.
    /// </summary>
    static void FastClicks()
    {
        // The camera sits at z = -80 looking along +z, so a ray from screen point (x, y) starts at
        // (x, y, -80) and reaches objects on z = 0 after 80 units.
        MainCamera(-80);
        FastClicksManager manager = Obj("FastClicksManager").AddComponent<FastClicksManager>();
        Round(manager, TextManager.Texts.ClicksRapidosDescripcion);
        manager.soundClick = clickSound;
        manager.sparks = sparks;
    }

    /// <summary>
    /// Six balls in screen pixels, three in each half.
    /// </summary>
    static void TirarPelotas()
    {
        TirarPelotasManager manager = Obj("TirarPelotasManager").AddComponent<TirarPelotasManager>();
        Round(manager, TextManager.Texts.TirarPelotasDescripcion);
        for (int i = 0; i < 6; i++)
        {
            // x is 270, 540 or 810 by i % 3; the first three balls are at y = 480 and the last
            // three at y = 1440.
            GameObject ball = Obj("Pelota" + (i + 1), 270 + 270 * (i % 3), i < 3 ? 480 : 1440);
            // The "Pelotas" tag is set on every ball, so a script can find all six by tag.
            ball.tag = "Pelotas";
            ball.AddComponent<Rigidbody2D>();
            ball.AddComponent<MoveAndThrow>();
            ball.AddComponent<Image>();
            ColorControl colorControl = ball.AddComponent<ColorControl>();
            colorControl.red = Color.red;
            colorControl.blue = new Color(0, 0, 1);
        }
    }

    /// <summary>
    /// The players' tap areas are buttons that call ClickToWinP1 and ClickToWinP2.
    /// </summary>
    static void VelocidadDeReaccion()
    {
        Round(Obj("VelocidadReaccionManager").AddComponent<VelocidadReaccionManager>(), TextManager.Texts.VelocidadDeReaccionDescripcion);
    }

    /// <summary>
    /// Buttons b11 and b12 are player one's and call ButtonP1; b21 and b22 call ButtonP2.
    /// </summary>
    static void ColoresLocos()
    {
        CLButtonColor buttons = Obj("CLButtonColor").AddComponent<CLButtonColor>();
        ColoresLocosManager manager = Obj("ColoresLocosManager").AddComponent<ColoresLocosManager>();
        Round(manager, TextManager.Texts.ColoresLocosDescripcion);
        manager.palabra1 = Label("Palabra1");
        manager.palabra2 = Label("Palabra2");
        // Six colours, indexed 0 to 5, for the manager to choose from.
        manager.color = new[] { Color.red, Color.green, new Color(0, 0, 1), new Color(1, 0.92f, 0.016f), new Color(0, 0, 0), Color.white };
        // Each AnswerButton call gives the button's GameObject to the manager through out and its
        // Button component to CLButtonColor, so both scripts point at the same four buttons.
        buttons.button11 = AnswerButton("b11", out manager.b11);
        buttons.button12 = AnswerButton("b12", out manager.b12);
        buttons.button21 = AnswerButton("b21", out manager.b21);
        buttons.button22 = AnswerButton("b22", out manager.b22);
    }

    /// <summary>
    /// Player one's paddle at the bottom, player two's at the top, in a field 100 wide and 200
    /// high.
    /// </summary>
    static void Pong()
    {
        MainCamera(-80);
        Round(Obj("PongManager").AddComponent<PongManager>(), TextManager.Texts.PingPongDescripcion);
        // The ball starts at the field's centre (50, 100). With Game's overlap test it touches
        // Player1 when |dx| < (4 + 20) / 2 = 12 and |dy| < (4 + 4) / 2 = 4, so while its y is
        // between 16 and 24 and its x within 12 of 50.
        BallMovementPong ball = Box("Ball", 50, 100, new Vector3(4, 4, 1)).AddComponent<BallMovementPong>();
        ball.maxSpeed = 200;
        ball.explosion = explosion;
        ball.sfxImpact = impactSound;
        ball.sfxExplosion = explosionSound;
        ball.impact = impact;
        foreach (GameObject paddle in new[] { Box("Player1", 50, 20, new Vector3(20, 4, 1)), Box("Player2", 50, 180, new Vector3(20, 4, 1)) })
        {
            // The "Player" tag is set on both paddles, each with an Animator that
            // PlayPistonAnimation drives.
            paddle.tag = "Player";
            paddle.AddComponent<PlayPistonAnimation>().animator = paddle.AddComponent<Animator>();
        }
        // Four walls, each 4 thick, along x = 0, x = 100, y = 0 and y = 200 enclose the field;
        // every box is at z = 0 with depth 1, so the z test of an overlap always holds.
        Box("Left", 0, 100, new Vector3(4, 200, 1));
        Box("Right", 100, 100, new Vector3(4, 200, 1));
        Box("Top", 50, 200, new Vector3(100, 4, 1));
        Box("Bottom", 50, 0, new Vector3(100, 4, 1));
    }

    /// <summary>
    /// Obstacles come from three spawn points on y = 0; player one stands below them, player two
    /// above.
    /// </summary>
    static void Dodge()
    {
        MainCamera(-75);
        DodgeManager manager = Obj("DodgeManager").AddComponent<DodgeManager>();
        Round(manager, TextManager.Texts.EsquiveObstaculosDescripcion);
        manager.obstacle = obstacle;
        // Spawns stand at x = 20, 50 and 80 on y = 0, between the two players.
        manager.spawns = new[] { Obj("Spawn1", 20, 0).transform, Obj("Spawn2", 50, 0).transform, Obj("Spawn3", 80, 0).transform };
        for (int i = 0; i < 2; i++)
        {
            // Player one at y = -40, player two at y = 40. An 8 by 8 obstacle overlaps a 10 by 10
            // player when both |dx| and |dy| are under (8 + 10) / 2 = 9.
            GameObject player = Box("Player" + (i + 1), 50, i == 0 ? -40 : 40, new Vector3(10, 10, 1));
            player.tag = "Player";
            DodgePlayerController controller = player.AddComponent<DodgePlayerController>();
            controller.isPlayerOne = i == 0;
            controller.dodgeManager = manager;
        }
    }

    /// <summary>
    /// Player one's four lanes at x 10 to 40 and player two's at 70 to 100; notes start at z = 30
    /// and come to the buttons at z = 0.
    /// </summary>
    static void GuitarHero()
    {
        MainCamera(-80);
        GuitarHeroManager manager = Obj("GuitarHeroManager").AddComponent<GuitarHeroManager>();
        Round(manager, TextManager.Texts.PianoExtremoDescripcion);
        manager.correctSFX = correctSound;
        manager.wrongSFX = wrongSound;
        manager.obstacle = note;
        manager.buttonDisappear = buttonDisappear;
        manager.wrongButton = wrongButton;
        manager.spawns = new Transform[8];
        for (int i = 0; i < 8; i++)
        {
            // Lanes 0 to 3 give x = 10, 20, 30, 40; lanes 4 to 7 add the gap of 20, giving 70, 80,
            // 90, 100.
            float x = 10 + 10 * i + (i < 4 ? 0 : 20);
            manager.spawns[i] = Obj("Spawn" + (i + 1), x, 0).transform;
            // Spawns start 30 ahead along z, where notes appear before coming down to the buttons
            // on z = 0.
            manager.spawns[i].localPosition.z = 30;
            GameObject button = Box("Button" + (i + 1), x, 0, new Vector3(8, 8, 1));
            // Layer 8 holds player one's buttons and layer 9 player two's, so a Physics.Raycast
            // with mask 1 << 8 (256) reaches only player one's. From the camera at z = -80, a ray
            // at screen (10, 0) enters Button1's box (half depth 0.5) at 79.5.
            button.layer = i < 4 ? 8 : 9;
            GHButtonsBehavior behavior = button.AddComponent<GHButtonsBehavior>();
            behavior.isPlayerOne = i < 4;
            behavior.ghManager = manager;
        }
    }

    /// <summary>
    /// What every minigame holds: "J1Name" and "J2Name", the countdown and score Texts, and the
    /// tap-to-start, instructions, winner and draw labels, each wired where the manager has the
    /// field.
    /// </summary>
    static void Round(MonoBehaviour _manager, TextManager.Texts _description)
    {
        // The two name objects, with their Text and Animator, are always made, even when the
        // manager has none of the four fields they wire into.
        foreach (string player in new[] { "J1Name", "J2Name" })
        {
            GameObject nameLabel = Obj(player);
            Text text = nameLabel.AddComponent<Text>();
            Animator animator = nameLabel.AddComponent<Animator>();
            Wire(_manager, player == "J1Name" ? "playerOneNameText" : "playerTwoNameText", () => text);
            Wire(_manager, player == "J1Name" ? "animPOneName" : "animPTwoName", () => animator);
        }
        // Each of these fields gets a plain Label named like the field, made only if the manager
        // has that field.
        foreach (string field in new[] { "temporizador", "temporizador2", "puntosJ1", "puntosJ2", "puntosJugadorUno", "puntosJugadorDos" })
        {
            Wire(_manager, field, () => Label(field));
        }
        // These labels hand the manager their GameObject, not the Text, and get a TextLoader for
        // the given text.
        Wire(_manager, "clickToStart", () => Label("ClickToStart", TextManager.Texts.ClickParaEmpezar).gameObject);
        Wire(_manager, "instrucciones", () => Label("Instrucciones", _description).gameObject);
        Wire(_manager, "ganador1", () => Label("Ganador1", TextManager.Texts.GanaJugadorUno).gameObject);
        Wire(_manager, "ganador2", () => Label("Ganador2", TextManager.Texts.GanaJugadorDos).gameObject);
        Wire(_manager, "empate", () => Label("Empate", TextManager.Texts.Empate).gameObject);
        Wire(_manager, "clickNow", () => Label("ClickNow").gameObject);
    }

    /// <summary>
    /// Type.GetField(string) finds public fields only. _make runs only when the field exists, so
    /// Round makes no label for a field the manager lacks. The field's type must accept what _make
    /// returns, or SetValue throws.
    /// </summary>
    static void Wire(MonoBehaviour _manager, string _field, Func<object> _make)
    {
        FieldInfo field = _manager.GetType().GetField(_field);
        if (field != null)
        {
            field.SetValue(_manager, _make());
        }
    }

    /// <summary>
    /// The position is local to _parent, or to the scene root when _parent is null, and z is always
    /// 0.
    /// </summary>
    static GameObject Obj(string _name, float _x = 0, float _y = 0, Transform _parent = null)
    {
        GameObject obj = new GameObject(_name);
        obj.transform.SetParent(_parent);
        obj.transform.localPosition = new Vector3(_x, _y, 0);
        return obj;
    }

    /// <summary>
    /// The TextLoader lets the label show _text; TextReloader finds labels through it.
    /// </summary>
    static Text Label(string _name, TextManager.Texts _text, Transform _parent = null)
    {
        Text text = Obj(_name, 0, 0, _parent).AddComponent<Text>();
        text.gameObject.AddComponent<TextLoader>().textToPrint = _text;
        return text;
    }

    /// <summary>
    /// With no TextLoader, the text stays empty until a script sets it.
    /// </summary>
    static Text Label(string _name)
    {
        return Obj(_name).AddComponent<Text>();
    }

    static void Labels(params TextManager.Texts[] _texts)
    {
        foreach (TextManager.Texts text in _texts)
        {
            // The object takes the enum member's name, e.g. TextManager.Texts.Juegos makes
            // "Juegos".
            Label(text.ToString(), text);
        }
    }

    /// <summary>
    /// The localScale doubles as the collider's box, centred on the position, for Raycast and for
    /// Game's trigger test.
    /// </summary>
    static GameObject Box(string _name, float _x, float _y, Vector3 _size)
    {
        GameObject box = Obj(_name, _x, _y);
        box.transform.localScale = _size;
        box.AddComponent<Collider>();
        return box;
    }

    static void MainCamera(float _z)
    {
        // Camera.main returns the first active camera, and each scene that needs one makes just
        // one here.
        Obj("Main Camera").AddComponent<Camera>().transform.localPosition.z = _z;
    }

    static Button AnswerButton(string _name, out GameObject _button)
    {
        _button = Obj(_name);
        _button.AddComponent<Image>();
        // The "Text" label is made at the root and then moved under the button.
        Label("Text").transform.SetParent(_button.transform);
        return _button.AddComponent<Button>();
    }

    static GameObject Sound(string _name)
    {
        GameObject sound = Engine.MakePrefab(_name);
        sound.AddComponent<AudioSource>();
        // Each sound prefab carries an AudioSource, which reports isPlaying for length seconds of
        // frame time from activation, and an SfxController.
        sound.AddComponent<SfxController>();
        return sound;
    }

    static ParticleSystem Particles(string _name)
    {
        ParticleSystem particles = Engine.MakePrefab(_name).AddComponent<ParticleSystem>();
        // ReturnToPool goes on every particle prefab, so each launched copy carries it.
        particles.gameObject.AddComponent<ReturnToPool>();
        return particles;
    }

    static GameObject Explosion()
    {
        GameObject prefab = Engine.MakePrefab("Explosion");
        // Both children are parented to the prefab, so each copy of the explosion carries them.
        Obj("Flash", 0, 0, prefab.transform).AddComponent<ParticleSystem>();
        Obj("Smoke", 0, 0, prefab.transform).AddComponent<ParticleSystem>();
        return prefab;
    }

    static ObstacleMovement Obstacle()
    {
        GameObject prefab = Engine.MakePrefab("Obstacle");
        // The "Obstacle" tag is set on the prefab, so each launched copy carries it; its box is 8
        // by 8 in x and y, with depth 1.
        prefab.tag = "Obstacle";
        prefab.transform.localScale = new Vector3(8, 8, 1);
        prefab.AddComponent<Collider>();
        return prefab.AddComponent<ObstacleMovement>();
    }

    static GHObstacleMovement Note()
    {
        GameObject prefab = Engine.MakePrefab("Note");
        prefab.transform.localScale = new Vector3(6, 6, 1);
        // The Renderer gives each note a material colour; the Collider makes its 6 by 6 box a
        // trigger partner for the buttons.
        prefab.AddComponent<Renderer>();
        prefab.AddComponent<Collider>();
        return prefab.AddComponent<GHObstacleMovement>();
    }
}
