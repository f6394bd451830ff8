// Stand-in for SKYPE4COMLib, the Skype client reached through its COM server, which this machine
// lacks. Calls live in memory. Setting the environment variable LORRETRA_SKYPE_CALL to a handle
// makes a call from that handle ring two seconds after the Skype object is created. Each change of
// a call is written to standard error.
using System;
using System.Collections.Generic;
using System.Threading;

namespace SKYPE4COMLib
{
    public enum CallStatus
    {
        clsRinging,
        clsInProgress,
        clsFinished
    }

    public enum VideoSendStatus
    {
        vssStopped,
        vssRunning
    }

    public class Skype : ISkype
    {
        private readonly CallCollection activeCalls = new CallCollection();
        private Timer ringTimer;

        public event CallStatusEventHandler CallStatus;

        public Skype()
        {
            var handle = Environment.GetEnvironmentVariable("LORRETRA_SKYPE_CALL");
            if (!string.IsNullOrEmpty(handle))
                this.ringTimer = new Timer(state => this.AddCall(handle, SKYPE4COMLib.CallStatus.clsRinging), null, 2000, Timeout.Infinite);
        }

        public CallCollection ActiveCalls
        {
            get { return this.activeCalls; }
        }

        public Call PlaceCall(string Target, string Target2 = "", string Target3 = "", string Target4 = "")
        {
            // The partner picks up at once.
            return this.AddCall(Target, SKYPE4COMLib.CallStatus.clsInProgress);
        }

        private Call AddCall(string handle, CallStatus status)
        {
            var call = new Call(this, handle);
            this.activeCalls.Add(call);
            call.SetStatus(status);
            return call;
        }

        internal void OnCallStatus(Call call)
        {
            Console.Error.WriteLine("skype: call with {0} is {1}, video {2}", call.PartnerHandle, call.Status, call.VideoSendStatus);
            if (call.Status == SKYPE4COMLib.CallStatus.clsFinished)
                this.activeCalls.Remove(call);
            var handler = this.CallStatus;
            if (handler != null)
                handler(call, call.Status);
        }
    }

    public class Call
    {
        private readonly Skype owner;

        internal Call(Skype owner, string partnerHandle)
        {
            this.owner = owner;
            this.PartnerHandle = partnerHandle;
        }

        public string PartnerHandle { get; private set; }
        public CallStatus Status { get; private set; }
        public VideoSendStatus VideoSendStatus { get; private set; }

        public void Answer()
        {
            if (this.Status != CallStatus.clsRinging)
                throw new InvalidOperationException("Only a ringing call can be answered.");
            this.SetStatus(CallStatus.clsInProgress);
        }

        public void Finish()
        {
            this.VideoSendStatus = VideoSendStatus.vssStopped;
            this.SetStatus(CallStatus.clsFinished);
        }

        public void StartVideoSend()
        {
            this.SetVideo(VideoSendStatus.vssRunning);
        }

        public void StopVideoSend()
        {
            this.SetVideo(VideoSendStatus.vssStopped);
        }

        private void SetVideo(VideoSendStatus status)
        {
            if (this.Status != CallStatus.clsInProgress)
                throw new InvalidOperationException("Video needs a call in progress.");
            this.VideoSendStatus = status;
            Console.Error.WriteLine("skype: call with {0} is {1}, video {2}", this.PartnerHandle, this.Status, this.VideoSendStatus);
        }

        internal void SetStatus(CallStatus status)
        {
            this.Status = status;
            this.owner.OnCallStatus(this);
        }
    }

    /// <summary>
    /// Indexed from 1, as the COM collection is.
    /// </summary>
    public class CallCollection
    {
        private readonly List<Call> calls = new List<Call>();

        public int Count
        {
            get { lock (this.calls) return this.calls.Count; }
        }

        public Call this[int index]
        {
            get { lock (this.calls) return this.calls[index - 1]; }
        }

        internal void Add(Call call)
        {
            lock (this.calls) this.calls.Add(call);
        }

        internal void Remove(Call call)
        {
            lock (this.calls) this.calls.Remove(call);
        }
    }
}
