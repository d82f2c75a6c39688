/// <summary>
/// Key-value store of ints and strings, each read with a fallback default.
/// </summary>
public interface IUserData
{
    int GetInt(string key, int defaultValue);
    void SetInt(string key, int value);
    string GetString(string key, string defaultValue);
    void SetString(string key, string value);
}
