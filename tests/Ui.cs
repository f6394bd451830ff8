using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreAudioApi;
using Sumo.Framework;
using Sumo.LorreTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the program's forms on the test thread and reaches their parts. The test command gives
/// the run a temporary HOME, so the profile file and the registry live there.
/// </summary>
internal static class Ui
{
    private static readonly List<MainForm> forms = new List<MainForm>();

    public static readonly string ProfilePath = Field<string>(typeof(MainForm), "profilePath");

    /// <summary>
    /// A MainForm as the program builds it, from the stock profile unless a file is written first.
    /// </summary>
    public static MainForm NewMainForm(bool keepProfile = false)
    {
        UseWinFormsContext();
        if (!keepProfile)
            File.Delete(ProfilePath);
        // As in a new process: the forms of earlier tests no longer hear the endpoint or their timers.
        var endpoint = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;
        typeof(AudioEndpointVolume).GetField("OnVolumeNotification", Any).SetValue(endpoint, null);
        foreach (var form in forms)
        {
            Field<SimpleTimer>(form, "profileTimer").RefreshingStop();
            Field<SimpleTimer>(form, "overlayTimer").RefreshingStop();
        }
        forms.Add(new MainForm());
        return forms[forms.Count - 1];
    }

    public static void UseWinFormsContext()
    {
        if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

    public static T Field<T>(object owner, string name)
    {
        var type = owner as Type ?? owner.GetType();
        var field = type.GetField(name, Any);
        return (T)field.GetValue(owner is Type ? null : owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        var type = owner as Type ?? owner.GetType();
        var method = type.GetMethod(name, Any);
        return method.Invoke(owner is Type ? null : owner, args);
    }

    public static Profile Profile
    {
        get { return Field<Profile>(typeof(MainForm), "profile"); }
    }

    /// <summary>
    /// Runs the message loop until the condition holds, or the time is up.
    /// </summary>
    public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > milliseconds)
                return false;
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return true;
    }

    public static void Pump(int milliseconds)
    {
        PumpUntil(() => false, milliseconds);
    }
}
