// Stand-in for the DragonBones runtime (UnityArmatureComponent and its animation player). There is
// no armature data: one loop of any animation lasts LoopTime seconds of game time. A play of N > 0
// times calls the COMPLETE listeners, with that animation's name, when its N loops are done; 0 and
// -1 loop without end; Stop ends the play with no event; a new Play replaces the one running.
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public class AnimationState
    {
        public string name;
    }

    public class EventObject
    {
        public const string COMPLETE = "complete";

        public AnimationState animationState;
    }

    public class Animation
    {
        public const float LoopTime = 0.5f;

        internal AnimationState m_state;
        internal int m_playTimes;
        internal float m_time;

        public AnimationState Play(string animationName = null, int playTimes = -1)
        {
            m_state = new AnimationState { name = animationName };
            m_playTimes = playTimes;
            m_time = 0;
            return m_state;
        }

        public void Stop(string animationName = null) { m_state = null; }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        readonly Animation m_animation = new Animation();
        readonly Dictionary<string, List<ListenerDelegate<EventObject>>> m_listeners = new Dictionary<string, List<ListenerDelegate<EventObject>>>();

        public Animation animation { get { return m_animation; } }

        public void AddDBEventListener(string type, ListenerDelegate<EventObject> listener)
        {
            if (!m_listeners.TryGetValue(type, out var list)) m_listeners[type] = list = new List<ListenerDelegate<EventObject>>();
            list.Add(listener);
        }

        void Update()
        {
            AnimationState state = m_animation.m_state;
            if (state == null || m_animation.m_playTimes <= 0) return;
            m_animation.m_time += Time.deltaTime;
            if (m_animation.m_time < Animation.LoopTime * m_animation.m_playTimes) return;
            m_animation.m_state = null;
            if (!m_listeners.TryGetValue(EventObject.COMPLETE, out var list)) return;
            var e = new EventObject { animationState = state };
            foreach (var listener in list.ToArray()) listener(EventObject.COMPLETE, e);
        }
    }
}
