// Stand-in for the game engine (Unity): the player loop that the host drives. Not part of the
// engine's API: the host (host/ or a test) calls Engine.Frame to advance time, and Engine.Reset to
// start again from an empty scene. Messages go to behaviours by name, private ones included.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> s_roots = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, float time)> s_invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> s_coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        static readonly List<(Object obj, float time)> s_destroys = new List<(Object, float)>();
        static readonly List<Action> s_posted = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        static int s_frame;

        /// <summary>Empties the scene and puts time, input and the asset registry back as at start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_roots.ToArray()) go.m_inScene = false;
            s_roots.Clear();
            s_invokes.Clear();
            s_coroutines.Clear();
            s_destroys.Clear();
            s_posted.Clear();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Resources.Reset();
            Application.Reset();
            NativeActivity.Current = new NativeActivity();
            UnityEngine.SceneManagement.SceneManager.Reset();
        }

        /// <summary>Runs something at the start of the next frame, as a message from the native side arrives.</summary>
        public static void Post(Action action) { s_posted.Add(action); }

        /// <summary>One frame of dt seconds of real time.</summary>
        public static void Frame(float dt)
        {
            s_frame++;
            Time.Advance(dt);
            foreach (Action a in s_posted.ToArray()) { s_posted.Remove(a); a(); }
            UnityEngine.SceneManagement.SceneManager.Step();

            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour mb in live)
                if (!mb.m_started && Alive(mb)) { mb.m_started = true; Call(mb, "Start", null); }
            foreach (MonoBehaviour mb in live)
                if (mb.m_started && Alive(mb)) Call(mb, "Update", null);

            foreach (var inv in s_invokes.ToArray())
            {
                if (inv.time > Time.time || !s_invokes.Remove(inv)) continue;
                if (!inv.target.m_destroyed) Call(inv.target, inv.method, null);
            }
            foreach (var co in s_coroutines.ToArray())
                if (co.frame < s_frame && !(co.routine.Current is WaitForEndOfFrame)) Step(co);
            foreach (var co in s_coroutines.ToArray())
                if (co.routine.Current is WaitForEndOfFrame) Step(co);

            foreach (var d in s_destroys.ToArray())
                if (d.time <= Time.time && s_destroys.Remove(d)) DestroyNow(d.obj);
            Input.EndFrame();
        }

        static bool Alive(MonoBehaviour mb)
        {
            return !mb.m_destroyed && mb.enabled && mb.gameObject.inScene && mb.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in SceneObjects(true))
                foreach (Component c in go.m_components) if (c is MonoBehaviour mb && mb.enabled) list.Add(mb);
            return list;
        }

        internal static IEnumerable<GameObject> SceneObjects(bool activeOnly)
        {
            foreach (GameObject root in s_roots.ToArray())
                foreach (GameObject go in Walk(root, activeOnly)) yield return go;
        }

        static IEnumerable<GameObject> Walk(GameObject go, bool activeOnly)
        {
            if (go.m_destroyed || (activeOnly && !go.activeSelf)) yield break;
            yield return go;
            foreach (Transform child in go.transform)
                foreach (GameObject g in Walk(child.gameObject, activeOnly)) yield return g;
        }

        internal static void AddRoot(GameObject go)
        {
            if (!s_roots.Contains(go)) s_roots.Add(go);
            go.m_inScene = true;
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_roots.Remove(go);
            go.m_inScene = false;
        }

        /// <summary>Awake and OnEnable for the behaviours of an object that has just become active in the scene.</summary>
        internal static void Activate(GameObject go)
        {
            if (!go.inScene || !go.activeInHierarchy) return;
            foreach (GameObject g in Walk(go, true))
                foreach (Component c in g.m_components.ToArray())
                    if (c is MonoBehaviour mb && g.activeInHierarchy) Awake(mb);
        }

        internal static void Awake(MonoBehaviour mb)
        {
            if (!mb.m_awoken) { mb.m_awoken = true; Call(mb, "Awake", null); }
            if (mb.enabled && !mb.m_destroyed) Call(mb, "OnEnable", null);
        }

        internal static object Call(MonoBehaviour mb, string name, object arg)
        {
            Type type = mb.GetType();
            if (!s_methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
                s_methods[(type, name)] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown by a script method leaves Engine.Frame with its original
                // stack trace, so the behaviours after it get no call that frame; Unity instead
                // logs the exception and goes on with the remaining callbacks.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static void Invoke(MonoBehaviour mb, string method, float time)
        {
            s_invokes.Add((mb, method, Time.time + time));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            var co = (mb, routine, s_frame);
            if (routine.MoveNext()) s_coroutines.Add(co);
            return new Coroutine();
        }

        static void Step((MonoBehaviour owner, IEnumerator routine, int frame) co)
        {
            s_coroutines.Remove(co);
            // Step skips only destroyed owners, so a coroutine keeps running after its GameObject
            // is deactivated; Unity stops it when the GameObject is deactivated with
            // SetActive(false).
            if (co.owner.m_destroyed) return;
            if (co.routine.MoveNext()) s_coroutines.Add((co.owner, co.routine, s_frame));
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            s_destroys.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform) DestroyNow(child.gameObject);
                foreach (Component c in go.m_components.ToArray())
                {
                    // OnDestroy comes with no OnDisable before it, unlike Unity, which calls
                    // OnDisable on each enabled behaviour before OnDestroy when an object is
                    // destroyed or its scene unloads.
                    if (c is MonoBehaviour mb && mb.m_awoken) Call(mb, "OnDestroy", null);
                    c.m_destroyed = true;
                }
                if (go.transform.parent == null) RemoveRoot(go); else go.transform.Detach();
                go.m_destroyed = true;
                s_invokes.RemoveAll(i => i.target.m_destroyed);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.m_components.Remove(c);
                c.m_destroyed = true;
            }
            else obj.m_destroyed = true;
        }

        /// <summary>Unloads every object of the scene, as a scene change does.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject root in s_roots.ToArray()) DestroyNow(root);
        }
    }
}
