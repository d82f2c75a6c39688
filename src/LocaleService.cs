/// <summary>
/// Reports a country code and tells whether a given code is in a fixed list of codes needing GDPR
/// consent, compared by exact, case-sensitive string match.
/// </summary>
public class LocaleService
{
    public LocaleService() { }

    public string CountryCode()
    {
        return _unityCountryCode();
    }

    public bool NeedsGDPRConsent(string countryCode)
    {
        return System.Array.IndexOf(needsGDPRConsent, countryCode) != -1;
    }

    static string _unityCountryCode()
    {
        return "DE";
    }

    private static readonly string[] needsGDPRConsent = new string[] { "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT", "LU", "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "GB" };
}
