/*
 * Creates one instance of each of five entity contexts together, then uses reflection to run every
 * public method marked PostConstructor. Here that method registers a primary index of game
 * entities keyed by their Id component. A lazily created shared instance is available, and Reset
 * clears all five contexts in the order listed.
 */
using System;
using System.Linq;

public class Contexts : Entitas.IContexts {

    static Contexts _sharedInstance;

    public const string Id = "Id";

    public Contexts() {
        app = new AppContext();
        command = new CommandContext();
        game = new GameContext();
        gameState = new GameStateContext();
        inputAction = new InputActionContext();

        // GetMethods returns only public methods, so a PostConstructor method must be public to
        // run, and it runs only after every context exists.
        var methods = GetType().GetMethods()
            .Where(method => Attribute.IsDefined(method, typeof(Entitas.CodeGeneration.Attributes.PostConstructorAttribute)));

        foreach (var method in methods) {
            method.Invoke(this, null);
        }
    }

    /// <summary>
    /// Built on the first read while unset; assigning null makes the next read build a new one.
    /// </summary>
    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }


    public AppContext app { get; set; }
    public CommandContext command { get; set; }
    public GameContext game { get; set; }
    public GameStateContext gameState { get; set; }
    public InputActionContext inputAction { get; set; }

    public Entitas.IContext[] allContexts { get {
            return new Entitas.IContext[] {
                app,
                command,
                game,
                gameState,
                inputAction
            };
        }
    }

    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    [Entitas.CodeGeneration.Attributes.PostConstructor]
    public void InitializeEntityIndices() {
        // The key is IdComponent.value, and a primary index expects each key to be held by at most
        // one entity in the group.
        game.AddEntityIndex(new Entitas.PrimaryEntityIndex<GameEntity, int>(Id, game.GetGroup(GameMatcher.Id), (e, c) => ((IdComponent)c).value));
    }
}
