// Stand-in for the Unity engine (part: Animator and legacy Animation), written for this project; it draws nothing.
// Nothing moves: they keep parameters, speed and enabled, and fire the animation events the scene gives them with
// AddEvent: after Play(name), once `delay` seconds of game time have passed,
// SendMessage(method) on their object, as a clip's animation event would. An Animator plays its state "Entry"
// each time it starts (enabled, or its object activated); Animation.Play() with no clip name plays "Entry".
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class AnimationEventsBase : Behaviour
    {
        internal List<(string state, float delay, string method)> events = new List<(string, float, string)>();

        public void AddEvent(string triggerOrState, float delay, string method) => events.Add((triggerOrState, delay, method));

        internal void Fire(string state)
        {
            foreach (var e in events) if (e.state == state) EngineHost.ScheduleEvent(this, e.delay, e.method);
        }

        internal override void OnEnabled() => Fire("Entry");
        internal override void OnDisabled() => EngineHost.CancelEvents(this);
    }

    public sealed class Animator : AnimationEventsBase
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
    }

    public sealed class Animation : AnimationEventsBase
    {
        public bool Play() => Play("Entry");
        public bool Play(string animation)
        {
            if (!isActiveAndEnabled) return false;
            Fire(animation);
            return true;
        }

        public void Stop()
        {
            EngineHost.CancelEvents(this);
        }

        internal override void OnEnabled() { }
    }
}
