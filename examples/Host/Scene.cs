// The example host: it plays Unity's part for the game and no more. It loads the config assets,
// builds the scene the way Unity would deserialize it, runs frames and turns text commands into
// the input Unity would deliver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds every object the game expects from a Unity scene by reflection, then drives frames and
/// input through the engine's static calls. Construction must finish before any other member is
/// used.
/// </summary>
public class Scene {

    /// <summary>
    /// One frame at 60 fps; Frames and every command step the engine by this amount.
    /// </summary>
    public const float FrameTime = 1f / 60f;

    /// <summary>The scene's arrays of objects (tutorial steps, labels, sprites) hold this many.</summary>
    const int ArrayLength = 3;

    /// <summary>
    /// The scene's top objects, in the order they are created. The buttons, switches and pieces
    /// they hold are made as their children.
    /// </summary>
    static readonly Type[] SceneTypes = {
        typeof(SafeAreaCanvas), typeof(SafeAreaCamera),
        typeof(MainMenuPopup), typeof(SettingsPopup), typeof(ShopPopup), typeof(ThemePopup), typeof(InfoPopup),
        typeof(LevelUpPopup), typeof(RatePopup), typeof(RestartPopup), typeof(BadgeNotificationPopup),
        typeof(BoosterTutorialPopup), typeof(AdErrorPopup), typeof(AdUnavailablePopup),
        typeof(UIOverlayController), typeof(BoostInfo), typeof(LiveXPController),
        typeof(GlobalRankController), typeof(AchievementsController), typeof(LinkView), typeof(PiecePreview),
        typeof(TutorialStepController), typeof(UIFinger), typeof(ThemeController), typeof(UIThemeController),
        typeof(ShopThemeController), typeof(ResumeGameCountownPopup), typeof(AsyncWaitingPopup), typeof(ErrorOverlay),
        typeof(ReachabilityOverlay)
    };

    /// <summary>
    /// One component per top scene type. sceneObject creates each on first request and reuses it
    /// after that, so any number of fields referring to a type share one instance.
    /// </summary>
    readonly Dictionary<Type, Component> _sceneObjects = new Dictionary<Type, Component>();
    /// <summary>
    /// Root objects that Tap searches, inactive children included: the controller, the UI root and
    /// the GDPR popup.
    /// </summary>
    readonly List<GameObject> _roots = new List<GameObject>();
    /// <summary>
    /// Parent of every scene object; State lists its active children next to the true roots.
    /// </summary>
    readonly GameObject _ui;

    public GameController controller { get; }

    /// <summary>
    /// The Configs folder beside the running assembly, where Program looks for the JSON assets.
    /// </summary>
    public static string configDirectory { get { return Path.Combine(System.AppContext.BaseDirectory, "Configs"); } }

    /// <summary>
    /// Loads the scene: GameController first, then the scene objects under the inactive UI root,
    /// which GameController activates once the services exist.
    /// </summary>
    public Scene(string configDir) {
        // The theme files are sorted ordinally, so their order and the order of the theme previews
        // stay the same whatever the file system returns.
        var themes = Directory.GetFiles(configDir, "Theme*.json").OrderBy(f => f, StringComparer.Ordinal)
            .Select(loadAsset<UnityThemeConfig>).ToArray();
        var assetConfig = loadAsset<AssetConfig>(Path.Combine(configDir, "AssetConfig.json"));
        // The piece template is built inactive and registered as a prefab before AssetConfig hands
        // it to the game as its only object, so it is never live in the scene.
        var piece = new GameObject("Piece");
        piece.SetActive(false);
        fill(piece.AddComponent<PieceView>(), piece);
        StandInEngine.MakePrefab(piece);
        assetConfig.objects = new UnityEngine.Object[] { piece };

        var controllerObject = new GameObject(nameof(GameController));
        // Unity delays Awake on an inactive object until it is activated, so the controller stays
        // inactive until every field below is set and the UI exists.
        controllerObject.SetActive(false);
        _roots.Add(controllerObject);
        controller = controllerObject.AddComponent<GameController>();
        _ui = new GameObject("UI");
        _ui.SetActive(false);
        _roots.Add(_ui);
        // The GDPR popup is a root of its own, outside the UI root, so it does not depend on the
        // UI being activated.
        var gdpr = new GameObject(nameof(GDPRPopup));
        gdpr.SetActive(false);
        _roots.Add(gdpr);
        var gdprPopup = gdpr.AddComponent<GDPRPopup>();
        _sceneObjects[typeof(GDPRPopup)] = gdprPopup;
        fill(gdprPopup, gdpr);

        set(controller, "_appConfig", loadAsset<UnityAppConfig>(Path.Combine(configDir, "AppConfig.json")));
        set(controller, "_gameConfig", loadAsset<UnityGameConfig>(Path.Combine(configDir, "GameConfig.json")));
        set(controller, "_viewConfig", loadAsset<UnityViewConfig>(Path.Combine(configDir, "ViewConfig.json")));
        set(controller, "_servicesConfig", loadAsset<UnityServicesConfig>(Path.Combine(configDir, "ServicesConfig.json")));
        set(controller, "_themes", themes);
        set(controller, "_assetConfig", assetConfig);
        set(controller, "_gdprPopup", gdprPopup);
        set(controller, "_ui", _ui);
        // fill skips fields that already hold a value, so it runs after the set calls and only
        // fills the references those calls left empty.
        fill(controller, controllerObject);

        // Each type is created in list order under the UI root. Types already made while filling
        // an earlier object's fields are reused, not duplicated.
        foreach (var type in SceneTypes) {
            sceneObject(type);
        }
        // Values a scene sets beside references: each boost button carries its own boost and sits
        // under the overlay's boostButtons object, and the boost tutorial holds one entry per boost.
        var overlay = Get<UIOverlayController>();
        // These four buttons were created by fill as separate children, so their boost type and
        // parent are fixed here.
        var boostButtons = new AbstractBoostButton[] {
            overlay.shuffleBoostButton, overlay.pieceScoreBoostButton,
            overlay.doublePieceScoreBoostButton, overlay.scoreMultiplierBoostButton
        };
        foreach (var button in boostButtons) {
            // The boost type comes from the class name, for example ShuffleBoostButton gives
            // "Shuffle". A class whose name matches no BoostType value makes Enum.Parse throw.
            button.boostType = (BoostType)Enum.Parse(typeof(BoostType), button.GetType().Name.Replace("BoostButton", ""));
            button.transform.SetParent(overlay.boostButtons.transform);
        }
        // One entry per BoostType value, named after the type, e.g. "explanationShuffle" with
        // sprite "iconShuffle".
        Get<BoosterTutorialPopup>().boostTutorialViewData = Enum.GetValues(typeof(BoostType)).Cast<BoostType>()
            .Select(type => new BoostTutorialViewData {
                type = type,
                explanation = "explanation" + type,
                icon = new Sprite { name = "icon" + type },
                clip = new UnityEngine.Video.VideoClip { name = "clip" + type }
            }).ToList();
        // The theme popup holds one preview per theme, tapped as e.g. ThemePreview_Night.selectButton.
        foreach (var theme in themes) {
            var go = new GameObject(nameof(ThemePreview) + "_" + theme.name);
            // Each preview is parented to the single ThemePopup instance, so Tap finds it by its
            // object name.
            go.transform.SetParent(sceneObject(typeof(ThemePopup)).transform);
            var preview = go.AddComponent<ThemePreview>();
            preview.theme = theme;
            fill(preview, go);
        }
        // Activating the controller lets its Awake run with every field set; the UI root stays
        // inactive until the controller turns it on.
        controllerObject.SetActive(true);
    }

    /// <summary>
    /// Throws KeyNotFoundException for a type that was never created as a scene object.
    /// </summary>
    public T Get<T>() where T : Component {
        return (T)_sceneObjects[typeof(T)];
    }

    public void Frames(float seconds) {
        // Seconds are rounded to whole frames and at least one frame always runs: 0.5 s gives 30
        // frames, 0.02 s gives 1, 0 gives 1.
        var frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
        for (int i = 0; i < frames; i++) {
            StandInEngine.RunFrame(FrameTime);
        }
    }

    /// <summary>
    /// Runs one command line; returns false for quit.
    /// </summary>
    public bool Command(string line, TextWriter output) {
        // A null separator array splits on any whitespace, and RemoveEmptyEntries drops runs of
        // it, so blank lines are ignored.
        var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) {
            return true;
        }
        switch (parts[0]) {
            case "tap":
                // Unity's event system logs an exception thrown by a click handler and goes on.
                try {
                    // Without a target, Tap receives "", which fails its path check, so parts[1]
                    // is read only after a successful tap.
                    output.WriteLine(Tap(parts.Length > 1 ? parts[1] : "") ? "tapped " + parts[1] : "cannot tap " + (parts.Length > 1 ? parts[1] : ""));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
                // One frame after every tap lets the systems react before the next command or a
                // state dump.
                Frames(FrameTime);
                break;
            case "drag":
                try {
                    // Each argument is a piece id. Drag runs its own frames, so no extra frame
                    // follows here. A non-numeric id throws inside the try and is only logged.
                    output.WriteLine(Drag(parts.Skip(1).Select(int.Parse).ToArray()) ? "dragged" : "cannot drag");
                } catch (Exception e) {
                    Debug.LogException(e);
                }
                break;
            case "wait":
                // InvariantCulture makes "0.5" parse the same on every machine locale.
                Frames(float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "background":
                // Pause and resume each get one frame so the handlers' changes reach the systems
                // before the next command.
                StandInEngine.SendApplicationPause(true);
                Frames(FrameTime);
                break;
            case "foreground":
                StandInEngine.SendApplicationPause(false);
                Frames(FrameTime);
                break;
            case "state":
                State(output);
                break;
            case "quit":
                // Quit is delivered before the loop ends, so quit handlers run; end of input
                // instead stops Program without sending it.
                StandInEngine.SendApplicationQuit();
                return false;
            default:
                output.WriteLine("unknown command: " + parts[0]);
                break;
        }
        return true;
    }

    /// <summary>
    /// Clicks the button held in a scene object's field, as a finger on the screen would: only
    /// while it is active and interactable.
    /// </summary>
    public bool Tap(string target) {
        // The target is a dotted path: first a scene object's name, then field names, e.g.
        // "UIOverlayController.shuffleBoostButton".
        var path = target.Split('.');
        // The first segment must equal the object's name and either equal the component's type
        // name or start with it plus "_", as in "ThemePreview_" followed by a theme name. Inactive
        // objects are searched too, so the later active check can refuse them.
        object value = _roots.SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>(true))
            .FirstOrDefault(c => c.gameObject.name == path[0] && (c.GetType().Name == path[0] || path[0].StartsWith(c.GetType().Name + "_")));
        foreach (var name in path.Skip(1)) {
            // Fields are read through findField, so private and inherited fields work. An unknown
            // name or a null along the path makes the value null.
            value = value == null ? null : findField(value.GetType(), name)?.GetValue(value);
        }
        var component = value as Component;
        // A bare object name with no field is refused, as is any target inside an inactive branch.
        if (path.Length < 2 || component == null || !component.gameObject.activeInHierarchy) {
            return false;
        }
        // A Button itself, then a Button on the same object, then a pointer-down handler, tried in
        // that order. A disabled Button refuses the tap.
        if (component is Button button) {
            if (!button.interactable) {
                return false;
            }
            button.onClick.Invoke();
        } else if (component.GetComponent<Button>() is Button inner && inner.interactable) {
            inner.onClick.Invoke();
        } else if (component is IPointerDownHandler pointer) {
            pointer.OnPointerDown(new PointerEventData(null));
        } else {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Presses the piece with the first id, moves over the others and releases.
    /// </summary>
    public bool Drag(params int[] ids) {
        // Each id is looked up as a live piece view; one unknown id refuses the whole drag before
        // any event is sent.
        var views = ids.Select(pieceView).ToArray();
        if (views.Length == 0 || views.Any(v => v == null)) {
            return false;
        }
        ((IPointerDownHandler)views[0]).OnPointerDown(new PointerEventData(null));
        // A frame after press, after each enter and after release lets the systems see each step
        // in turn, as they would across real frames.
        Frames(FrameTime);
        foreach (var view in views.Skip(1)) {
            ((IPointerEnterHandler)view).OnPointerEnter(new PointerEventData(null));
            Frames(FrameTime);
        }
        ((IPointerUpHandler)views[views.Length - 1]).OnPointerUp(new PointerEventData(null));
        // Release goes to the last piece in the list, so a single id gives press and release on
        // the same piece.
        Frames(FrameTime);
        return true;
    }

    /// <summary>
    /// Every entity of every context with its components, then the active scene objects.
    /// </summary>
    public void State(TextWriter output) {
        // Every context is printed under its name, one line per entity with its creation index and
        // components.
        foreach (var context in Contexts.sharedInstance.allContexts) {
            output.WriteLine("[" + context.contextInfo.name + "]");
            // GetEntities is called by reflection because the contexts are reached through the
            // non-generic interface, whose entity type varies.
            foreach (IEntity entity in (IEnumerable)context.GetType().GetMethod("GetEntities", Type.EmptyTypes).Invoke(context, null)) {
                output.WriteLine("  " + entity.creationIndex + ": " + string.Join(", ", entity.GetComponents().Select(describe)));
            }
        }
        // Only objects that are roots or direct children of the UI root are listed, deduplicated
        // by name.
        var active = UnityEngine.Object.FindObjectsOfType<Transform>()
            .Where(t => t.gameObject.activeInHierarchy && (t.parent == null || t.parent == _ui.transform))
            .Select(t => t.gameObject.name).Distinct();
        output.WriteLine("[Scene] " + string.Join(", ", active));
    }

    MonoBehaviour pieceView(int id) {
        // The view is found through the entity's position listeners. No entity, or no listener,
        // gives null.
        var entity = Contexts.sharedInstance.game.GetEntityWithId(id);
        return entity != null && entity.hasPositionListener ? entity.positionListener.value.OfType<PieceView>().FirstOrDefault() : null;
    }

    static string describe(IComponent component) {
        // "PositionComponent" prints as "Position"; a component with no public fields prints by
        // name alone.
        var name = component.GetType().Name.Replace("Component", "");
        var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
        if (fields.Length == 0) {
            return name;
        }
        return name + "(" + string.Join(" ", fields.Select(f => f.Name + "=" + format(f.GetValue(component)))) + ")";
    }

    static string format(object value) {
        // Strings are checked before IEnumerable, or they would print as lists of characters.
        if (value is string || value == null) {
            return value as string ?? "null";
        }
        if (value is IEntity entity) {
            return "#" + entity.creationIndex;
        }
        // Lists and arrays print recursively, e.g. "[1 2 3]"; an entity inside prints as "#" plus
        // its creation index.
        if (value is IEnumerable items) {
            return "[" + string.Join(" ", items.Cast<object>().Select(format)) + "]";
        }
        return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    Component sceneObject(Type type) {
        // The component is stored before fill runs, so a field referring back to its own type gets
        // this instance instead of recursing.
        if (!_sceneObjects.TryGetValue(type, out var component)) {
            var go = new GameObject(type.Name);
            go.transform.SetParent(_ui.transform);
            component = go.AddComponent(type);
            _sceneObjects[type] = component;
            fill(component, go);
        }
        return component;
    }

    static T loadAsset<T>(string path) where T : ScriptableObject {
        var asset = ScriptableObject.CreateInstance<T>();
        // The JSON overwrites only the fields it names; the rest keep the defaults CreateInstance
        // gave them.
        JsonUtility.FromJsonOverwrite(File.ReadAllText(path), asset);
        // The asset takes its file name without extension; theme previews are later named after
        // it.
        asset.name = Path.GetFileNameWithoutExtension(path);
        fillAsset(asset);
        return asset;
    }

    /// <summary>
    /// A prefab, sprite or clip an asset names can't come from JSON: a blank object stands in.
    /// </summary>
    static void fillAsset(UnityEngine.Object asset) {
        // Only null GameObject and AudioClip fields get a blank; other empty references are left
        // as they are.
        foreach (var field in serializedFields(asset.GetType())) {
            if (field.GetValue(asset) == null && field.FieldType == typeof(GameObject)) {
                var prefab = new GameObject(field.Name);
                prefab.SetActive(false);
                StandInEngine.MakePrefab(prefab);
                field.SetValue(asset, prefab);
            } else if (field.GetValue(asset) == null && field.FieldType == typeof(AudioClip)) {
                var blank = new AudioClip();
                blank.name = field.Name;
                field.SetValue(asset, blank);
            }
        }
    }

    /// <summary>
    /// No scene file wires the references, so every unset one gets a blank object of its type: a
    /// scene object where the scene holds one of that type, else a new child of the owner.
    /// </summary>
    void fill(Component owner, GameObject parent) {
        foreach (var field in serializedFields(owner.GetType())) {
            // An empty array counts as unset, so arrays the JSON left empty are filled like null
            // ones.
            if (field.GetValue(owner) != null && !(field.GetValue(owner) is Array a && a.Length == 0)) {
                continue;
            }
            var type = field.FieldType;
            // Arrays get ArrayLength placeholders named after the field plus an index, e.g.
            // labels0, labels1, labels2.
            if (type.IsArray) {
                var elementType = type.GetElementType();
                var array = Array.CreateInstance(elementType, ArrayLength);
                for (int i = 0; i < ArrayLength; i++) {
                    array.SetValue(placeholder(elementType, field.Name + i, parent), i);
                }
                // Unity never leaves a serialized array null: one of plain values is empty, but
                // texts (the resume countdown's messages) are named after the field.
                var objects = (typeof(UnityEngine.Object).IsAssignableFrom(elementType) || elementType == typeof(string)) && array.GetValue(0) != null;
                field.SetValue(owner, objects ? array : Array.CreateInstance(elementType, 0));
            } else {
                var value = placeholder(type, field.Name, parent);
                if (value != null) {
                    field.SetValue(owner, value);
                }
            }
        }
    }

    /// <summary>
    /// Cases are tried in order, and the first that fits decides. A type none of them fits, such as
    /// an abstract component, gives null and the field stays unset.
    /// </summary>
    object placeholder(Type type, string name, GameObject parent) {
        // Unity never leaves a serialized list null either: it is empty.
        if (isList(type)) {
            return Activator.CreateInstance(type);
        }
        if (type == typeof(string)) {
            return name;
        }
        // A field typed as a top scene type shares that one instance instead of getting a new
        // child.
        if (SceneTypes.Contains(type)) {
            return sceneObject(type);
        }
        if (type == typeof(GameObject)) {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            // The scene's particle effects are objects holding a particle system.
            if (name.EndsWith("ParticleSystem")) {
                go.AddComponent<ParticleSystem>();
            }
            return go;
        }
        // A new child object carries the component, and the component's own references are filled
        // recursively.
        if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            // Selectables get an Image first, as a button built in Unity carries a graphic.
            if (typeof(Selectable).IsAssignableFrom(type)) {
                go.AddComponent<Image>();
            }
            // A Transform cannot be added with AddComponent, so the new object's own transform is
            // returned.
            var component = type == typeof(Transform) ? go.transform : go.AddComponent(type);
            fill(component, go);
            return component;
        }
        if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) {
            return ScriptableObject.CreateInstance(type);
        }
        // Any other Unity object is created only when it has a parameterless constructor, and is
        // named after the field.
        if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null) {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        return null;
    }

    static IEnumerable<FieldInfo> serializedFields(Type type) {
        // The walk goes up the base classes and stops at the engine's assembly, so MonoBehaviour
        // and Component contribute no fields.
        for (var t = type; t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType) {
            foreach (var field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                // Unity's rule: public, or private with [SerializeField].
                var serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                var reference = typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType)
                    || field.FieldType.IsArray || isList(field.FieldType);
                // Only references, arrays and lists are returned; readonly fields cannot be set,
                // so they are skipped.
                if (serialized && reference && !field.IsInitOnly) {
                    yield return field;
                }
            }
        }
    }

    static bool isList(Type type) {
        return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
    }

    static FieldInfo findField(Type type, string name) {
        // DeclaredOnly with a walk up the hierarchy reaches private fields of base classes, which
        // GetField with NonPublic alone would miss.
        for (var t = type; t != null; t = t.BaseType) {
            var field = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (field != null) {
                return field;
            }
        }
        return null;
    }

    static void set(object target, string name, object value) {
        // The named field must exist on the type or a base; findField returns null otherwise, and
        // SetValue is then called on null.
        findField(target.GetType(), name).SetValue(target, value);
    }
}
