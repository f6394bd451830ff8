using SKYPE4COMLib;

public sealed partial class SkypeCallController
{
    /// <summary>
    /// Static state shared by all callers. currentCall remembers the last call touched, so it
    /// outlives the call itself.
    /// </summary>
    static SKYPE4COMLib.Skype skype;
    static Call currentCall;

    static void skype_CallStatus(SKYPE4COMLib.Call pCall, CallStatus Status)
    {
        currentCall = pCall;
    }

    /// <summary>
    /// Creates the Skype object once and listens to its calls.
    /// </summary>
    public static void InitializeSkype()
    {
        if (SkypeCallController.skype != null)
            return;

        SkypeCallController.skype = new SKYPE4COMLib.Skype();
        SkypeCallController.skype.CallStatus += new CallStatusEventHandler(skype_CallStatus);
    }

    public static bool HasActiveCalls()
    {
        // Initialises Skype first, so callers may use skype once this returns true.
        SkypeCallController.InitializeSkype();
        return SkypeCallController.skype.ActiveCalls.Count > 0;
    }

    public static void AnswerCall()
    {
        // Only a ringing call is answered. COM errors are swallowed so a stale call doesn't throw
        // to the caller.
        if (currentCall == null || currentCall.Status != CallStatus.clsRinging)
            return;

        try
        {
            currentCall.Answer();
        }
        catch { }
    }

    public static void HangUpCall()
    {
        if (!SkypeCallController.HasActiveCalls())
            return;

        // Skype4COM collections start at 1, so this is the first active call.
        var call = SkypeCallController.skype.ActiveCalls[1];

        try
        {
            call.Finish();
        }
        catch { }

        // Kept after finishing so RedialCall can dial the same partner.
        currentCall = call;
    }

    public static void StartVideoSend()
    {
        if (!SkypeCallController.HasActiveCalls())
            return;

        var call = SkypeCallController.skype.ActiveCalls[1];

        if (call.Status != CallStatus.clsInProgress)
            return;

        // Already sending makes this a no-op, as does any state other than in progress.
        if (call.VideoSendStatus == VideoSendStatus.vssRunning)
            return;

        try
        {
            call.StartVideoSend();
        }
        catch { }

        currentCall = call;
    }

    public static void StopVideoSend()
    {
        if (!SkypeCallController.HasActiveCalls())
            return;

        var call = SkypeCallController.skype.ActiveCalls[1];

        if (call.Status != CallStatus.clsInProgress)
            return;

        if (call.VideoSendStatus != VideoSendStatus.vssRunning)
            return;

        try
        {
            call.StopVideoSend();
        }
        catch { }

        currentCall = call;
    }

    public static void RedialCall()
    {
        if (currentCall == null)
            return;

        // Redials only when no call is active.
        if (SkypeCallController.HasActiveCalls())
            return;

        try
        {
            currentCall = SkypeCallController.skype.PlaceCall(currentCall.PartnerHandle);
        }
        catch
        {
        }
    }
}
