/*
 * Stores store app ids, an API key, ad test device ids and per-platform ad unit ids as serialized
 * fields of a ScriptableObject asset. Each is returned through a read-only IServicesConfig
 * property.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Services Config")]
public class UnityServicesConfig : ScriptableObject, IServicesConfig {
    /// <summary>
    /// Unity stores serialized values by field name, so renaming any of these fields drops the
    /// value held in existing assets.
    /// </summary>
    [SerializeField]
    string _appStoreAppId;
    [SerializeField]
    string _googlePlayAppId;
    [SerializeField]
    string _tenjinApiKey;
    /// <summary>
    /// Array properties return the field's own array, so changing an element through a caller
    /// changes the asset's data.
    /// </summary>
    [SerializeField]
    string[] _adMobTestDevices;
    [SerializeField]
    string _adMob_appId_android;
    [SerializeField]
    string _adMob_banner_andoid;
    [SerializeField]
    string _adMob_inters_android;
    [SerializeField]
    string _adMob_rewarded_android;
    /// <summary>
    /// These slots hold several ids each, unlike the single AdMob strings.
    /// </summary>
    [SerializeField]
    string[] _vungle_inters_android;
    [SerializeField]
    string[] _vungle_rewarded_android;
    /// <summary>
    /// The iOS fields mirror the Android fields above, one for one.
    /// </summary>
    [SerializeField]
    string _adMob_appId_ios;
    [SerializeField]
    string _adMob_banner_ios;
    [SerializeField]
    string _adMob_inters_ios;
    [SerializeField]
    string _adMob_rewarded_ios;
    [SerializeField]
    string[] _vungle_inters_ios;
    [SerializeField]
    string[] _vungle_rewarded_ios;

    public string appStoreAppId {
        get { return _appStoreAppId; }
    }

    public string googlePlayAppId {
        get { return _googlePlayAppId; }
    }

    public string tenjinApiKey {
        get { return _tenjinApiKey; }
    }

    public string[] adMobTestDevices {
        get { return _adMobTestDevices; }
    }

    public string adMob_appId_android {
        get { return _adMob_appId_android; }
    }

    public string adMob_banner_andoid {
        get { return _adMob_banner_andoid; }
    }

    public string adMob_inters_android {
        get { return _adMob_inters_android; }
    }

    public string adMob_rewarded_android {
        get { return _adMob_rewarded_android; }
    }

    public string[] vungle_inters_android {
        get { return _vungle_inters_android; }
    }

    public string[] vungle_rewarded_android {
        get { return _vungle_rewarded_android; }
    }

    public string adMob_appId_ios {
        get { return _adMob_appId_ios; }
    }

    public string adMob_banner_ios {
        get { return _adMob_banner_ios; }
    }

    public string adMob_inters_ios {
        get { return _adMob_inters_ios; }
    }

    public string adMob_rewarded_ios {
        get { return _adMob_rewarded_ios; }
    }

    public string[] vungle_inters_ios {
        get { return _vungle_inters_ios; }
    }

    public string[] vungle_rewarded_ios {
        get { return _vungle_rewarded_ios; }
    }
}
