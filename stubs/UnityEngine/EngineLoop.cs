// Stand-in for Unity's player loop, with a small API of its own for the host (not Unity's): Frame(dt)
// advances one frame (pending Starts, FixedUpdate, trigger physics, Update, due Invokes, tweens, then the
// end-of-frame destroys); GameObjects lists the live objects; Reset empties the world for a new load.
// Messages are found by name on the runtime type or its bases, whatever their visibility, and an
// exception thrown by one is logged and the game goes on, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<(MonoBehaviour target, string method, float time, long order)> invokes =
            new List<(MonoBehaviour, string, float, long)>();
        static long invokeOrder;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Advances the tweens by the frame's time; the DOTween replacement hooks in here.</summary>
        public static event Action<float> TweenStep;

        /// <summary>Raised by Reset so that the DOTween replacement drops its tweens.</summary>
        public static event Action Resetting;

        public static IEnumerable<GameObject> GameObjects => objects.Where(o => !o.destroyed).ToList();

        public static void Reset()
        {
            objects.Clear();
            toDestroy.Clear();
            invokes.Clear();
            Physics2D.Reset();
            Time.time = 0;
            Time.deltaTime = 0;
            Resetting?.Invoke();
        }

        public static void Frame(float dt)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            var behaviours = objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var mb in behaviours.Where(Runs))
                if (mb.awoken && !mb.started)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            foreach (var mb in behaviours) if (mb.started && Runs(mb)) Send(mb, "FixedUpdate");
            Physics2D.Step();
            foreach (var mb in behaviours) if (mb.started && Runs(mb)) Send(mb, "Update");
            var due = invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ThenBy(i => i.order).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var call in due)
                if (!call.target.destroyed) Send(call.target, call.method, null, true);
            TweenStep?.Invoke(dt);
            DestroyPending();
        }

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

        /// <summary>Runs an action as Unity runs an event handler: an exception is logged, not thrown.</summary>
        public static void Safely(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogException(e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e); }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay) =>
            invokes.Add((target, method, Time.time + delay, invokeOrder++));

        internal static void Send(MonoBehaviour mb, string message, object arg = null, bool required = false)
        {
            int count = arg == null ? 0 : 1;
            var key = (mb.GetType(), message, count);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = mb.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == count);
                methods[key] = method;
            }
            if (method == null)
            {
                if (required) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + message + " couldn't be called.");
                return;
            }
            Safely(() => method.Invoke(mb, count == 0 ? null : new[] { arg }));
        }

        internal static void Activate(GameObject go)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            go.awakened = true;
            foreach (var c in go.components.ToArray())
                if (!c.destroyed && go.activeInHierarchy) Wake(c);
            foreach (var child in go.transform.children.ToArray())
                Activate(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken) return;
            mb.awoken = true;
            Send(mb, "Awake");
        }

        static void DestroyPending()
        {
            while (toDestroy.Count > 0)
            {
                var batch = toDestroy.ToList();
                toDestroy.Clear();
                foreach (var obj in batch)
                {
                    if (obj.destroyed) continue;
                    if (obj is GameObject go)
                    {
                        go.transform.SetParentRaw(null);
                        DestroyTree(go);
                    }
                    else if (obj is Component c)
                    {
                        c.destroyed = true;
                        c.gameObject.components.Remove(c);
                        invokes.RemoveAll(i => i.target == (object)c);
                    }
                    else obj.destroyed = true;
                }
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (var child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(i => i.target.gameObject == (object)go);
        }
    }
}
