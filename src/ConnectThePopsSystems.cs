/*
 * Builds the game's root feature from timing, cooldown, tutorial, input-waiting and hint systems,
 * followed by the systems that load and persist boost state and the boost unlock checks. The
 * feature runs them in the order they are added.
 */
using Entitas;
using Match_n_Tile;


public sealed class ConnectThePopsSystems : Feature
{

    public ConnectThePopsSystems( Contexts contexts ) {
        Add(new TickSystem(contexts));
        Add(new TimerSystem(contexts));
        Add(new CooldownSystem(contexts));
        Add(new TutorialSystems(contexts));
        Add(new WaitingForUserInputSystem(contexts));
        Add(new HintSystems(contexts));
        // The sync systems come before the unlock systems, so saved flags are loaded first during
        // initialization.
        Add(new SyncPurchasedBoostsSystem(contexts));
        Add(new SyncShuffleBoostSystem(contexts));
        Add(new SyncScoreMultiplierBoostSystem(contexts));
        Add(new SyncPieceScoreBoostsSystem(contexts));
        Add(new UnlockShuffleBoostSystem(contexts));
        Add(new UnlockPieceScoreBoostSystem(contexts));
        Add(new UnlockScoreMultiplierBoostSystem(contexts));
    }
}
