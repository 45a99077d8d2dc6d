// Stand-in for WellFired's uSequencer: the event base class that the cutscene events derive
// from, and its attributes. The sequencer itself (the host, a test) sets AffectedObject and
// Duration and calls FireEvent, ProcessEvent and EndEvent. Not WellFired's own code.
using System;
using UnityEngine;

namespace WellFired
{
    public abstract class USEventBase : MonoBehaviour
    {
        public GameObject AffectedObject { get; set; }

        public float Duration { get; set; }

        public abstract void FireEvent();

        public abstract void ProcessEvent(float runningTime);

        public virtual void EndEvent()
        {
        }
    }

    public class USequencerEventAttribute : Attribute
    {
        public USequencerEventAttribute(string eventPath)
        {
        }
    }

    public class USequencerFriendlyNameAttribute : Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName)
        {
        }
    }

    public class USequencerEventHideDurationAttribute : Attribute
    {
    }
}
