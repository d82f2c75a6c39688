/*
 * ScriptableObject asset, created from the editor menu, that holds game tuning values. Values set
 * in the inspector are stored in private serialized fields and exposed read-only through the
 * IGameConfig properties. The tutorial steps are the only values built in code rather than
 * serialized.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Game Config")]
public class UnityGameConfig : ScriptableObject, IGameConfig {
    /// <summary>
    /// A get-only auto-property, so Unity does not serialize it and the steps cannot be edited on
    /// the asset. Array order sets the step indices: index 0 is Step0 and index 1 is Step1, and the
    /// index equal to the length ends the tutorial.
    /// </summary>
    public ITutorialStep[] tutorialSteps { get; } =
    {
        new Step0(),
        new Step1(),
    }; 

    [SerializeField]
    private int _unlockPieceScoreBoostAt;

    [SerializeField]
    private int _pieceScoreBoostCooldown;

    [SerializeField]
    private int _unlockScoreMultiplierBoostAt;

    [SerializeField]
    private int _scoreMultiplierBoostCooldown;

    [SerializeField]
    private int _unlockShuffleBoostAt;

    [SerializeField]
    private int _shuffleBoostCooldown;

    [SerializeField]
    private int _hintDelay;

    [SerializeField]
    private int _rateStartLevel;

    [SerializeField]
    private int _rateLevelInterval;
    
    /// <summary>
    /// Used by AdService.isAdFree: an interstitial can be skipped only while fewer than this many
    /// seconds have passed since the last one was shown.
    /// </summary>
    [SerializeField]
    private int _adFreeSeconds;

    /// <summary>
    /// Also used by isAdFree: once this many requests have been skipped in a row, the next request
    /// shows an ad.
    /// </summary>
    [SerializeField]
    private int _adFreeTries;

    [SerializeField]
    private int _boardWidth;

    [SerializeField]
    private int _boardHeight;

    [SerializeField]
    private int [] _spawnScores;

    [SerializeField]
    private int [] _scoreMultiplierLevels;
    
    [SerializeField]
    private int [] _levelUpXpEvents;

    [SerializeField]
    private int _levelUpForcedTimeInterval;

    [SerializeField]
    private int _maxXpGain;
   
    public int unlockPieceScoreBoostAt {
        get { return _unlockPieceScoreBoostAt; }
    }

    public int pieceScoreBoostCooldown {
        get { return _pieceScoreBoostCooldown; }
    }

    public int unlockScoreMultiplierBoostAt {
        get { return _unlockScoreMultiplierBoostAt; }
    }

    public int scoreMultiplierBoostCooldown {
        get { return _scoreMultiplierBoostCooldown; }
    }

    public int unlockShuffleBoostAt {
        get { return _unlockShuffleBoostAt; }
    }

    public int shuffleBoostCooldown {
        get { return _shuffleBoostCooldown; }
    }

    public int hintDelay {
        get { return _hintDelay; }
    }

    public int rateStartLevel {
        get { return _rateStartLevel; }
    }

    public int rateLevelInterval {
        get { return _rateLevelInterval; }
    }

    public int adFreeSeconds {
        get { return _adFreeSeconds; }
    }

    public int adFreeTries {
        get { return _adFreeTries;}
    }

    public int boardWidth {
        get { return _boardWidth; }
    }

    public int boardHeight {
        get { return _boardHeight; }
    }

    public int[] spawnScores {
        get { return _spawnScores; }
    }

    public int[] scoreMultiplierLevels {
        get { return _scoreMultiplierLevels; }
    }

    public int[] levelUpXpEvents {
        get { return _levelUpXpEvents; }
    }
    
    public int levelUpForcedTimeInterval {
        get { return _levelUpForcedTimeInterval; }
    }

    public int maxXpGain {
        get { return _maxXpGain; }
    }
}
