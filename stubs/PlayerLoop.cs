// Stand-in for the Unity engine's player loop (not the engine): one call runs one frame of 1/60 s of
// real time. The example program and the tests drive the frames; nothing runs on its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        const float frame = 1f / 60f;
        const double slack = 1e-6;

        internal sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public double since;
            public double sinceReal;
            public int frame;
        }

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
            public bool cancelled;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(double due, GameObject go)> destroys = new List<(double, GameObject)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double fixedTime;
        static int frameCount;

        // The scaled and the real clock, in seconds.
        internal static double clock;
        internal static double realClock;

        /// <summary>Runs one frame: Awake and Start, the fixed steps with physics, Update, invokes, coroutines, removals, a scene load.</summary>
        public static void RunFrame()
        {
            SceneManager.LoadPending();
            frameCount++;
            Time.unscaledDeltaTime = frame;
            Time.deltaTime = frame * Time.timeScale;
            realClock += frame;
            clock += Time.deltaTime;

            Begin();

            fixedTime += Time.deltaTime;
            while (Time.fixedDeltaTime > 0f && Time.timeScale > 0f && fixedTime + slack >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Time.unscaledDeltaTime = Time.fixedDeltaTime / Time.timeScale;
                SendAll("FixedUpdate");
                Physics(Time.fixedDeltaTime);
            }
            Time.unscaledDeltaTime = frame;
            Time.deltaTime = frame * Time.timeScale;

            SendAll("Update");
            RunInvokes();
            RunRoutines();
            RunDestroys();
            if (SceneManager.LoadPending())
            {
                // What a load builds is awake and started before anything looks at it.
                Begin();
            }
            Input.EndFrame();
        }

        // Awake, then Start, for the behaviours that have not had them.
        static void Begin()
        {
            MonoBehaviour[] awake = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour b in awake)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
            foreach (MonoBehaviour b in awake)
            {
                if (!b.started && b.enabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
        }

        /// <summary>Runs that many seconds of frames.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
            {
                RunFrame();
            }
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Transform root = go.transform;
                while (!(root.parent is null))
                {
                    root = root.parent;
                }
                if (!go.destroyed && !root.gameObject.isPrefab)
                {
                    yield return go;
                }
            }
        }

        internal static void Remove(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Remove(child.gameObject);
            }
            go.transform.parent?.children.Remove(go.transform);
            objects.Remove(go);
            routines.RemoveAll(r => r.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        internal static void Resume(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            routines.Remove(routine);
            if (more)
            {
                routine.wait = routine.body.Current;
                routine.since = clock;
                routine.sinceReal = realClock;
                routine.frame = frameCount;
                routines.Add(routine);
            }
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r))
                {
                    continue;
                }
                // Any other yielded value, null or a nested IEnumerator alike, waits exactly one
                // frame here; Unity instead runs a yielded IEnumerator as a nested coroutine and
                // waits for it to finish.
                bool ready = r.wait is WaitForSeconds w ? clock + slack >= r.since + w.seconds
                    : r.wait is WaitForSecondsRealtime rt ? realClock + slack >= r.sinceReal + rt.seconds
                    : r.frame < frameCount;
                if (ready)
                {
                    Resume(r);
                }
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                while (!i.cancelled && clock + slack >= i.due)
                {
                    i.due += i.rate;
                    Send(i.owner, i.method);
                }
            }
        }

        static void RunDestroys()
        {
            foreach ((double due, GameObject go) d in destroys.ToArray())
            {
                if (clock + slack >= d.due)
                {
                    destroys.Remove(d);
                    Remove(d.go);
                }
            }
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (b.started)
                {
                    Send(b, message);
                }
            }
        }

        // Calls the event function of that name, public or private, on an enabled behaviour of an active object.
        static void Send(MonoBehaviour b, string message, object argument = null)
        {
            // A disabled behaviour also gets no OnTriggerEnter2D here, whereas Unity sends trigger
            // events to disabled behaviours too.
            if (!b.gameObject.activeInHierarchy || !b.enabled && message != "Awake")
            {
                return;
            }
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                Type[] parameters = argument == null ? Type.EmptyTypes : new[] { typeof(Collider2D) };
                for (Type t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                }
                methods[(type, message)] = method;
            }
            try
            {
                method?.Invoke(b, argument == null ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        // As in the engine, an exception in an event function is logged and the frame goes on.
        internal static void Report(Exception e)
        {
            Console.Error.WriteLine("Exception: " + e);
        }

        // Moves the bodies, then sends OnTriggerEnter2D for each pair of colliders that overlaps now and did not at the last step.
        static void Physics(float step)
        {
            // No OnTriggerStay2D, OnTriggerExit2D or collision events are sent, and bodies pass
            // through each other, unlike in Unity's 2D physics.
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.velocity += new Vector2(0f, -9.81f) * body.gravityScale * step;
                body.position += body.velocity * step;
            }
            Collider2D[] colliders = Array.FindAll(Object.FindObjectsOfType<Collider2D>(), c => c.enabled);
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (!ReferenceEquals(a.gameObject, b.gameObject) && (a.attachedRigidbody != null || b.attachedRigidbody != null) && a.Overlaps(b))
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            entered.Add((a, b));
                        }
                    }
                }
            }
            touching = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                Trigger(a.gameObject, b);
                Trigger(b.gameObject, a);
            }
        }

        static void Trigger(GameObject go, Collider2D other)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Send(b, "OnTriggerEnter2D", other);
                }
            }
        }
    }
}
