/*
 * Exposes the player's settings, boost counts, progress and save game as typed properties over an
 * IUserData store. Each accessor hands its own name as the key to a private get or set helper for
 * ints, bools or strings. Getters pass a default, such as true for sound and vibration or 1 for
 * xpLevel. Nothing is cached, so each get reads the store again and each set writes to it at once.
 */
using System.Runtime.CompilerServices;

/// <summary>
/// Every property reads and writes the store under its own name, so stored values survive a
/// restart. Flags are kept as 0 and 1.
/// </summary>
public class UserDataService
{
    readonly IUserData _userData;

    public UserDataService(IUserData userData)
    {
        _userData = userData;
    }

    public bool noAds { get => getBool(); set => setBool(value); }
    public bool sound { get => getBool(true); set => setBool(value); }
    public bool vibration { get => getBool(true); set => setBool(value); }
    public int gdprConsent { get => getInt(); set => setInt(value); }
    public int interstitialsSeen { get => getInt(); set => setInt(value); }
    public bool rate { get => getBool(); set => setBool(value); }
    public string saveGame { get => getString(); set => setString(value); }
    public string themeName { get => getString(); set => setString(value); }
    public bool tutorialComplete { get => getBool(); set => setBool(value); }
    public bool shuffleBoostUnlocked { get => getBool(); set => setBool(value); }
    public bool shuffleBoostInfoSeen { get => getBool(); set => setBool(value); }
    public bool scoreMultiplierBoostUnlocked { get => getBool(); set => setBool(value); }
    public int scoreMultiplierBoosts { get => getInt(); set => setInt(value); }
    public bool scoreMultiplierBoostInfoSeen { get => getBool(); set => setBool(value); }
    public bool pieceScoreBoostUnlocked { get => getBool(); set => setBool(value); }
    public int pieceScoreBoosts { get => getInt(); set => setInt(value); }
    public bool pieceScoreBoostInfoSeen { get => getBool(); set => setBool(value); }
    public int purchasedBoosts { get => getInt(); set => setInt(value); }
    public int xpLevel { get => getInt(1); set => setInt(value); }
    public int totalXpEvents { get => getInt(); set => setInt(value); }

    /// <summary>
    /// The compiler fills key with the calling property's name, so renaming a property changes its
    /// store key and its old stored value is no longer read.
    /// </summary>
    int getInt(int defaultValue = 0, [CallerMemberName] string key = null)
    {
        return _userData.GetInt(key, defaultValue);
    }

    void setInt(int value, [CallerMemberName] string key = null)
    {
        _userData.SetInt(key, value);
    }

    bool getBool(bool defaultValue = false, [CallerMemberName] string key = null)
    {
        // Only a stored 1 reads as true; a stored 2 or -1 reads as false.
        return _userData.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    void setBool(bool value, [CallerMemberName] string key = null)
    {
        _userData.SetInt(key, value ? 1 : 0);
    }

    /// <summary>
    /// Unlike the number getters, no per-property default can be given here; every string property
    /// passes string.Empty.
    /// </summary>
    string getString([CallerMemberName] string key = null)
    {
        return _userData.GetString(key, string.Empty);
    }

    void setString(string value, [CallerMemberName] string key = null)
    {
        _userData.SetString(key, value);
    }
}
