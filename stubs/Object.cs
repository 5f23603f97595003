// Stand-in for the Unity engine (not the engine): its objects, components and transforms, with only
// the members that the game's scripts, src/Scenes.cs and the example program call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Copy(original, out GameObject root);
            root.transform.position = position;
            root.transform.rotation = rotation;
            return copy;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            T copy = Copy(original, out GameObject root);
            root.transform.Attach(parent);
            return copy;
        }

        /// <summary>Removes the object and its children after t seconds of scaled time, at the end of the frame for 0.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only a GameObject is queued; destroying a component does nothing in this stub, while
            // Unity removes that component from its object.
            if (obj is GameObject go)
            {
                PlayerLoop.destroys.Add((PlayerLoop.clock + t, go));
            }
        }

        /// <summary>The objects or components of that type on active objects of the scene, in the order they were made.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in PlayerLoop.SceneObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T t)
                {
                    found.Add(t);
                }
                foreach (Component c in go.components)
                {
                    if (c is T tc)
                    {
                        found.Add(tc);
                    }
                }
            }
            return found.ToArray();
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed;
            bool bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        // Copies the object with its children and components; fields that point inside it point at the copy.
        static T Copy<T>(T original, out GameObject root) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            root = CopyTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            // The root of the copy is always active, even when the original is inactive, whereas
            // Unity's Instantiate keeps the original's inactive state; inactive children stay
            // inactive.
            copy.SetActive(source.activeSelf || source.transform.parent is null);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.AddComponent(c.GetType());
                }
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.Attach(copy.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
            {
                ((Behaviour)to).enabled = b.enabled;
            }
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(from);
                    if (value is Object o)
                    {
                        field.SetValue(to, map.TryGetValue(o, out Object inside) ? inside : o);
                    }
                    else if (value is Object[] array)
                    {
                        var copied = (Object[])array.Clone();
                        for (int i = 0; i < copied.Length; i++)
                        {
                            if (copied[i] is Object item && map.TryGetValue(item, out Object inside))
                            {
                                copied[i] = inside;
                            }
                        }
                        field.SetValue(to, copied);
                    }
                    else if (value == null || field.FieldType.IsValueType || value is string)
                    {
                        // Reference fields other than Objects, Object arrays and strings, such as
                        // a List, are left at their defaults in the copy, whereas Unity's
                        // Instantiate copies serialized lists.
                        field.SetValue(to, value);
                    }
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        /// <summary>
        /// Stand-in only: a prefab, the template that the engine's editor kept outside the scene. It gets no
        /// event calls and no physics, and a scene load leaves it alone; children set under it belong to it.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { isPrefab = true };
        }

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            // Deactivating sends no OnDisable, and activating no OnEnable, in this stub, unlike
            // Unity.
            activeSelf = value;
            if (!value)
            {
                // Deactivating stops the coroutines of every behaviour below.
                PlayerLoop.routines.RemoveAll(r => r.owner.transform.IsBelow(transform));
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            // No Awake is called here; the player loop sends it at its next Begin, whereas Unity
            // calls Awake during AddComponent and Instantiate on an active object.
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the routine to its first yield now; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Returns nothing here, while Unity's StartCoroutine returns a Coroutine.
            PlayerLoop.Resume(new PlayerLoop.Routine { owner = this, body = routine });
        }

        /// <summary>Calls the named method after time seconds, then every repeatRate seconds, of scaled time.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Invocation { owner = this, method = methodName, due = PlayerLoop.clock + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            foreach (PlayerLoop.Invocation invocation in PlayerLoop.invokes)
            {
                if (ReferenceEquals(invocation.owner, this) && invocation.method == methodName)
                {
                    invocation.cancelled = true;
                }
            }
            PlayerLoop.invokes.RemoveAll(i => i.cancelled);
        }
    }

    public class Transform : Component
    {
        internal Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            get => parent is null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent is null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent is null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent is null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 up => rotation * Vector3.up;

        /// <summary>Sets the parent, keeping the world position and rotation.</summary>
        public void SetParent(Transform p)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Attach(p);
            position = worldPosition;
            rotation = worldRotation;
        }

        // Sets the parent, keeping the local position and rotation.
        internal void Attach(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        internal bool IsBelow(Transform ancestor)
        {
            for (Transform t = this; t != null; t = t.parent)
            {
                if (ReferenceEquals(t, ancestor))
                {
                    return true;
                }
            }
            return false;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }
}
