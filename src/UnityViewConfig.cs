/*
 * Keeps banner placement and height, piece animation tuning values, sound clips and a pitch
 * distance as inspector-set fields of a ScriptableObject asset. Each value is returned through a
 * read-only IViewConfig property.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/View Config")]
public class UnityViewConfig : ScriptableObject, IViewConfig {
    /// <summary>
    /// Unity stores serialized values by field name, so renaming a field loses the value already
    /// set in existing assets.
    /// </summary>
    [SerializeField]
    BannerPosition _bannerPosition;
    [SerializeField]
    int _bannerHeight;
    [SerializeField]
    float _pieceAnimationDuration;
    [SerializeField]
    int _pieceVibrato;
    [SerializeField]
    float _pieceElasticity;
    [SerializeField]
    Vector3 _pieceMergePunchScale;
    [SerializeField]
    Vector3 _pieceLandPunchScale;
    /// <summary>
    /// Clip fields hold asset references, and one left unassigned in the inspector reads as null.
    /// </summary>
    [SerializeField]
    AudioClip _start;
    [SerializeField]
    AudioClip _gameOver;
    [SerializeField]
    AudioClip _pieceMergeK;
    [SerializeField]
    AudioClip _pieceLink;
    [SerializeField]
    float _pieceLinkedPitchDistance;

    public BannerPosition bannerPosition {
        get { return _bannerPosition; }
    }

    public int bannerHeight {
        get { return _bannerHeight; }
    }

    public float pieceAnimationDuration {
        get { return _pieceAnimationDuration; }
    }

    public int pieceVibrato {
        get { return _pieceVibrato; }
    }

    public float pieceElasticity {
        get { return _pieceElasticity; }
    }

    public Vector3 pieceMergePunchScale {
        get { return _pieceMergePunchScale; }
    }

    public Vector3 pieceLandPunchScale {
        get { return _pieceLandPunchScale; }
    }

    /// <summary>
    /// This is a property returning a clip and is unrelated to Unity's Start method.
    /// </summary>
    public AudioClip start {
        get { return _start; }
    }

    public AudioClip gameOver {
        get { return _gameOver; }
    }

    public AudioClip pieceMergeK {
        get { return _pieceMergeK; }
    }

    public AudioClip pieceLink {
        get { return _pieceLink; }
    }

    public float pieceLinkedPitchDistance {
        get { return _pieceLinkedPitchDistance; }
    }
}
