using System.Runtime.InteropServices;
using UnityEngine;

public class TapticFeedbackService
{
    private NotificationFeedback _notification;
    private ImpactFeedback _impact;
    private SelectionFeedback _selection;

#if !UNITY_EDITOR && UNITY_IOS
	[DllImport ("__Internal")]
	private static extern bool _unitySupportsTapticFeedback ();
    
    [DllImport ("__Internal")]
	private static extern void _unityTapticNotification (int type);
    
    [DllImport ("__Internal")]
	private static extern void _unityTapticSelection ();
    
    [DllImport ("__Internal")]
	private static extern void _unityTapticImpact (int style);
#else
    private static bool _unitySupportsTapticFeedback() { return false; }
    private static void _unityTapticNotification(int type) { }
    private static void _unityTapticSelection() { }
    private static void _unityTapticImpact(int style) { }
#endif

    public TapticFeedbackService()
    {
    }

    public bool SupportsTapticFeedback()
    {
        return _unitySupportsTapticFeedback();
    }

    public void QueueNotification(NotificationFeedback feedback)
    {
        if (feedback > _notification)
        {
            _notification = feedback;
        }
    }

    public void QueueImpact(ImpactFeedback feedback)
    {
        if (feedback > _impact)
        {
            _impact = feedback;
        }
    }

    public void QueueSelection()
    {
        _selection = SelectionFeedback.Medium;
    }

    public void ExecuteQueue()
    {
        if (this.SupportsTapticFeedback())
        {
            if (_notification != NotificationFeedback.None)
            {
                _unityTapticNotification((int)_notification - 1);
            }

            if (_impact != ImpactFeedback.None)
            {
                _unityTapticImpact((int)_impact - 1);
            }

            if (_selection != SelectionFeedback.None)
            {
                _unityTapticSelection();
            }
        }

        _notification = NotificationFeedback.None;
        _impact = ImpactFeedback.None;
        _selection = SelectionFeedback.None;
    }
}
