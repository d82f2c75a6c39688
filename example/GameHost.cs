/*
 * Runs the game without the Unity editor and turns text commands into the pointer events and
 * button clicks a player would cause. Boot resets the frame loop and the shared Contexts,
 * registers builders for the game and UI scenes, and assembles an inactive boot object whose
 * GameController gets its configs from JSON files. It then activates the object and runs frames
 * until the app is initialized or the GDPR popup is showing. Fill creates a child object for each
 * null serialized reference. Scene objects hang under roots kept in _roots, which Active, ViewAt,
 * Buttons and Popups search, and each command method advances frames so the systems react before
 * the next command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Match_n_Tile;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays Unity's part: loads the config assets, builds the boot scene and the scenes the
/// SceneConfig names, runs frames, and turns commands into the pointer events and clicks that
/// Unity's event system would deliver.
/// </summary>
public class GameHost
{
    /// <summary>
    /// Each simulated frame advances 1/60 of a second, and Wait turns seconds into a frame count
    /// with this value.
    /// </summary>
    public const float FrameTime = 1f / 60;
    public const string GameScene = "Assets/Scenes/Preloaded/Game.unity";
    public const string UIScene = "Assets/Scenes/Preloaded/UI.unity";

    public GameController controller;
    readonly List<GameObject> _roots = new List<GameObject>();
    PieceView _pressed;

    /// <summary>
    /// The config JSON files are read from an Assets folder next to the running executable.
    /// </summary>
    static string assets => Path.Combine(System.AppContext.BaseDirectory, "Assets");

    public static T LoadAsset<T>(string file) where T : ScriptableObject
    {
        // The asset starts blank and the JSON overwrites only the fields it contains, so fields
        // missing from the file keep their defaults.
        var asset = ScriptableObject.CreateInstance<T>();
        JsonUtility.FromJsonOverwrite(File.ReadAllText(Path.Combine(assets, file)), asset);
        return asset;
    }

    /// <summary>
    /// Starts a fresh game whose saved data lies in dataDir, and runs frames until the app is
    /// initialized or the GDPR question waits for an answer.
    /// </summary>
    public static GameHost Boot(string dataDir, string pingHost = null)
    {
        // Static state is reset so a second Boot in the same process starts clean, and the data
        // path is set before GameController wakes so saves go to dataDir.
        FrameLoop.Reset();
        Contexts.sharedInstance = new Contexts();
        Application.persistentDataPath = dataDir;
        var host = new GameHost();
        // Theme files are sorted by name so their order does not depend on the file system; the
        // same array goes to the UI scene builder and to the controller.
        var themes = Directory.GetFiles(Path.Combine(assets, "Themes"), "*.json").OrderBy(f => f)
            .Select(f => LoadAsset<UnityThemeConfig>(Path.Combine("Themes", Path.GetFileName(f)))).ToArray();
        // The scenes are built only when loaded by name, which happens after the controller
        // finishes initializing.
        SceneManager.RegisterScene(GameScene, () => host.buildGameScene());
        SceneManager.RegisterScene(UIScene, () => host.buildUIScene(themes));

        var boot = host.root("Boot");
        // The piece template lives under the Prefabs root, which is never activated, so it never
        // runs and Active never returns it.
        var piece = new GameObject("Piece");
        piece.transform.SetParent(host.root("Prefabs").transform);
        Fill(piece.AddComponent<PieceView>());
        // The asset config lists only the piece, which AssetService finds by its name "Piece".
        var assetConfig = ScriptableObject.CreateInstance<AssetConfig>();
        assetConfig.objects = new[] { piece };

        var gc = host.controller = boot.AddComponent<GameController>();
        gc.appConfig = LoadAsset<UnityAppConfig>("AppConfig.json");
        gc.gameConfig = LoadAsset<UnityGameConfig>("GameConfig.json");
        gc.viewConfig = LoadAsset<UnityViewConfig>("ViewConfig.json");
        gc.servicesConfig = LoadAsset<UnityServicesConfig>("ServicesConfig.json");
        gc.sceneConfig = LoadAsset<SceneConfig>("SceneConfig.json");
        gc.themes = themes;
        gc.assetConfig = assetConfig;
        // Passing a ping host makes the game online only.
        gc.onlineOnly = pingHost != null;
        gc.pingHost = pingHost;
        // Fill runs after the explicit assignments because it only sets null fields; here it
        // creates objects such as gdprPopup and audioSource.
        Fill(gc);
        // The root stayed inactive until now, so Awake sees every field already set.
        boot.SetActive(true);
        host.Frames(2);
        // At most 600 frames, ten simulated seconds; the loop also stops once the GDPR popup is
        // active, because initialization then waits for an answer.
        for (var i = 0; i < 600 && !Contexts.sharedInstance.app.isInitialized && !gc.gdprPopup.gameObject.activeSelf; i++)
        {
            host.Frames(1);
        }
        host.Frames(2);
        return host;
    }

    GameObject root(string name)
    {
        var go = new GameObject(name);
        // Roots start inactive so the components added beneath them don't wake before the builder
        // has filled them.
        go.SetActive(false);
        _roots.Add(go);
        return go;
    }

    GameObject child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    T add<T>(GameObject parent, string name) where T : Component
    {
        return Fill(child(parent, name).AddComponent<T>());
    }

    /// <summary>
    /// Sets a serialized value the scene would hold.
    /// </summary>
    static void set(Component component, string field, object value)
    {
        // GetField looks only at the component's own type, so a private field declared in a base
        // class is not found, and a missing field throws.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    void buildGameScene()
    {
        var scene = root("Game");
        set(Fill(add<Camera>(scene, "Camera").gameObject.AddComponent<SafeAreaCamera>()), "_minSize", 5f);
        add<LinkView>(scene, "LinkView");
        add<PiecePreview>(scene, "PiecePreview");
        add<Finger>(scene, "Finger");
        scene.SetActive(true);
    }

    void buildUIScene(UnityThemeConfig[] themes)
    {
        var scene = root("UI");
        var canvas = add<Canvas>(scene, "Canvas").gameObject;
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<CanvasScaler>();
        set(Fill(canvas.AddComponent<SafeAreaCanvas>()), "_referenceResolution", new Vector2(1080, 1920));
        var overlay = add<UIOverlayController>(canvas, "Overlay");
        // Fill placed each boost button under the overlay itself; moving them under boostButtons
        // makes their button paths run through it.
        overlay.shuffleBoostButton.transform.SetParent(overlay.boostButtons.transform);
        overlay.scoreMultiplierBoostButton.transform.SetParent(overlay.boostButtons.transform);
        overlay.pieceScoreBoostButton.transform.SetParent(overlay.boostButtons.transform);
        // The particle system field is a plain GameObject after Fill, so the component is added by
        // hand.
        overlay.scoreMultiplierParticleSystem.AddComponent<ParticleSystem>();
        add<MainMenuPopup>(canvas, "MainMenu");
        add<SettingsPopup>(canvas, "Settings");
        var themePopup = add<ThemePopup>(canvas, "Themes");
        foreach (var theme in themes)
        {
            // One ThemePreview child per theme, named after the theme.
            var preview = child(themePopup.gameObject, theme.name).AddComponent<ThemePreview>();
            preview.theme = theme;
            Fill(preview);
            // Every select button would otherwise be named after the same field; the theme name
            // makes each one clickable on its own.
            preview.selectButton.gameObject.name = "select" + theme.name;
        }
        add<ShopThemeController>(canvas, "ShopTheme");
        add<ShopPopup>(canvas, "Shop");
        add<LevelUpPopup>(canvas, "LevelUp");
        add<RatePopup>(canvas, "Rate");
        add<AdErrorPopup>(canvas, "AdError");
        add<AdUnavailablePopup>(canvas, "AdUnavailable");
        add<AsyncWaitingPopup>(canvas, "AsyncWaiting");
        add<ErrorOverlay>(canvas, "ErrorOverlay");
        add<ReachabilityOverlay>(canvas, "ReachabilityOverlay");
        // The countdown shows 3, 2, 1.
        add<ResumeGameCountownPopup>(canvas, "ResumeCountdown").timerMessages = new[] { "3", "2", "1" };
        scene.SetActive(true);
    }

    /// <summary>
    /// Does what the scene file would: every null serialized reference of a UnityEngine.Object
    /// type gets a new child object carrying that component (a field named "button" is the
    /// object's own button), and assets get blank placeholders.
    /// </summary>
    public static T Fill<T>(T component, int depth = 0) where T : Component
    {
        // The walk climbs from the concrete type toward MonoBehaviour, and DeclaredOnly makes each
        // level's own fields appear once. For a built-in component such as Camera the walk runs
        // until type is null.
        for (var type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Fields the inspector would not serialize, and fields already holding a value,
                // are left alone, so values set before Fill survive.
                if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || field.GetValue(component) != null)
                {
                    continue;
                }
                var fieldType = field.FieldType;
                if (fieldType.IsArray && typeof(Object).IsAssignableFrom(fieldType.GetElementType()))
                {
                    // An array of Unity objects becomes an empty array.
                    field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
                }
                else if (fieldType == typeof(GameObject) || fieldType == typeof(Transform))
                {
                    // A GameObject or Transform field gets a new child named after the field.
                    var go = new GameObject(field.Name);
                    go.transform.SetParent(component.transform);
                    field.SetValue(component, fieldType == typeof(GameObject) ? (object)go : go.transform);
                }
                else if (typeof(Component).IsAssignableFrom(fieldType) && !fieldType.IsAbstract)
                {
                    var owner = component.gameObject;
                    // A field named "button" on an object that has no Button yet gets the Button
                    // on that object itself; any other component field, for example closeButton,
                    // gets a child named closeButton carrying the component.
                    if (field.Name != "button" || owner.GetComponent<Button>() != null)
                    {
                        owner = new GameObject(field.Name);
                        owner.transform.SetParent(component.transform);
                    }
                    var value = owner.AddComponent(fieldType);
                    field.SetValue(component, value);
                    // New components are filled in turn, but only four levels deep, so types that
                    // reference each other can't recurse forever; deeper components keep null
                    // fields.
                    if (depth < 4)
                    {
                        Fill(value, depth + 1);
                    }
                }
                else if (typeof(Object).IsAssignableFrom(fieldType) && !fieldType.IsAbstract)
                {
                    // Other concrete Unity objects, such as assets, are created through their
                    // parameterless constructor, which may be non-public, and are not attached to
                    // any object.
                    field.SetValue(component, Activator.CreateInstance(fieldType, true));
                }
            }
        }
        return component;
    }

    public void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            FrameLoop.Frame(FrameTime);
        }
    }

    public void Wait(float seconds)
    {
        // One second gives 60 frames, 0.01 seconds gives 1 frame, and zero gives none.
        Frames((int)Math.Ceiling(seconds / FrameTime));
    }

    public IEnumerable<T> Active<T>()
    {
        // Destroyed roots are skipped, and GetComponentsInChildren without includeInactive skips
        // inactive objects, so hidden popups are not returned.
        return _roots.Where(r => r).SelectMany(r => r.GetComponentsInChildren<T>());
    }

    public PieceView ViewAt(int x, int y)
    {
        // Only views whose entity is still enabled count, matched by the entity's position rather
        // than by the view's place on screen.
        return Active<PieceView>().FirstOrDefault(v => v.entity != null && v.entity.isEnabled
            && v.entity.hasPositionX && v.entity.positionX.value == x && v.entity.positionY.value == y);
    }

    PieceView viewAtOrThrow(int x, int y)
    {
        return ViewAt(x, y) ?? throw new ArgumentException("no piece at " + x + " " + y);
    }

    public void Tap(int x, int y)
    {
        // The pressed view is remembered so Release knows which view gets the pointer-up.
        _pressed = viewAtOrThrow(x, y);
        _pressed.OnPointerDown(new PointerEventData());
        Frames(1);
    }

    public void Drag(int x, int y)
    {
        // The drag replaces the remembered view, so the pointer-up goes to the last piece entered.
        _pressed = viewAtOrThrow(x, y);
        _pressed.OnPointerEnter(new PointerEventData());
        Frames(1);
    }

    public void Release()
    {
        // Without an earlier tap or drag, this only advances a frame.
        _pressed?.OnPointerUp(new PointerEventData());
        _pressed = null;
        Frames(1);
    }

    /// <summary>
    /// Links the cells in order and releases, then lets the board settle.
    /// </summary>
    public void Play(params (int x, int y)[] cells)
    {
        // The first cell is pressed and each later one is entered in order, so at least one cell
        // is needed; a simulated second then lets the board settle.
        Tap(cells[0].x, cells[0].y);
        foreach (var cell in cells.Skip(1))
        {
            Drag(cell.x, cell.y);
        }
        Release();
        Wait(1);
    }

    static string path(Component component)
    {
        var names = new List<string>();
        // Names are gathered up to the root's first child, so the root and the object directly
        // under it drop out: a button at UI/Canvas/MainMenu/play reads "MainMenu/play".
        for (var t = component.transform; t.parent != null && t.parent.parent != null; t = t.parent)
        {
            names.Insert(0, t.gameObject.name);
        }
        return string.Join("/", names);
    }

    public IEnumerable<string> Buttons => Active<Button>().Select(path);

    /// <summary>
    /// AbstractPopups are listed by id, the overlays by object name; the countdown popup counts
    /// only while its timer indicator is showing.
    /// </summary>
    public IEnumerable<string> Popups => Active<AbstractPopup>().Select(p => p.id)
        .Concat(Active<MonoBehaviour>().Where(b => b is ErrorOverlay || b is ReachabilityOverlay || b is AsyncWaitingPopup
            || b is GDPRPopup || b is ResumeGameCountownPopup r && r.timerIndicator.gameObject.activeSelf).Select(b => b.gameObject.name));

    public void Click(string name)
    {
        // A name matches the whole path or its last segments after a slash, so "play" finds
        // "MainMenu/play"; when several buttons match, the first in root and child order wins.
        var button = Active<Button>().FirstOrDefault(b => path(b) == name || path(b).EndsWith("/" + name))
            ?? throw new ArgumentException("no active button " + name);
        // Invoking onClick calls the listeners directly.
        button.onClick.Invoke();
        Frames(2);
    }

    public void Pause()
    {
        // The pause reaches GameController.OnApplicationPause, which saves a running round.
        FrameLoop.SendApplicationPause(true);
        Frames(1);
    }

    public void Resume()
    {
        FrameLoop.SendApplicationPause(false);
        Frames(1);
    }

    public void Quit()
    {
        // No frame runs after quitting, and Run then returns false.
        FrameLoop.SendApplicationQuit();
    }

    public string Show()
    {
        var text = new StringBuilder();
        text.AppendLine("popups: " + string.Join(", ", Popups));
        var overlay = Active<UIOverlayController>().FirstOrDefault();
        if (overlay != null)
        {
            text.AppendLine("score: " + overlay.scoreLabel.text + "  multiplier: " + overlay.scoreMultiplierLabel.text
                + "  boosts: " + overlay.purchasedBoostLabel.text);
        }
        text.AppendLine("buttons: " + string.Join(", ", Buttons));
        var views = Active<PieceView>().Where(v => v.entity != null && v.entity.isEnabled && v.entity.hasPositionY).ToList();
        // Rows are printed from the highest y down to 0; with no views the start is -1, so the
        // loop and its inner Max are skipped.
        for (var y = views.Select(v => v.entity.positionY.value).DefaultIfEmpty(-1).Max(); y >= 0; y--)
        {
            var row = new StringBuilder();
            for (var x = 0; x <= views.Max(v => v.entity.positionX.value); x++)
            {
                var view = ViewAt(x, y);
                // An empty cell shows ".", a linked piece gets "*" and a hinted one "?", each cell
                // padded to six characters.
                var label = view == null ? "." : view.label.text + (view.isLinked ? "*" : "") + (view.isHinted ? "?" : "");
                row.Append(label.PadLeft(6));
            }
            text.AppendLine(row.ToString());
        }
        return text.ToString();
    }

    /// <summary>
    /// Runs one typed command; false once the game has quit.
    /// </summary>
    public bool Run(string line)
    {
        // Repeated spaces are ignored, and a blank line changes nothing and keeps the game
        // running.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        switch (words[0])
        {
            case "tap": Tap(int.Parse(words[1]), int.Parse(words[2])); break;
            case "drag": Drag(int.Parse(words[1]), int.Parse(words[2])); break;
            case "release": Release(); break;
            case "click": Click(words[1]); break;
            // Restart creates the input action directly and runs two frames so the systems handle
            // it.
            case "restart": Contexts.sharedInstance.inputAction.CreateRestartRound(); Frames(2); break;
            // The invariant culture makes "0.5" parse the same in any locale.
            case "wait": Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
            case "pause": Pause(); break;
            case "resume": Resume(); break;
            case "quit": Quit(); return false;
            // Show does nothing here because the caller prints the state after each command.
            case "show": break;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
        return true;
    }
}
