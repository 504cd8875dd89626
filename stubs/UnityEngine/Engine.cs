// Stands in for Unity's engine runtime: the registry of objects and components, Unity's messages by reflection,
// the frame step, coroutines, destroys, cloning, scenes, resources, raycasts and trigger contacts. The host drives
// it through EngineHost; the UnityEngine types call into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        private const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly List<GameObject> _objects = new List<GameObject>();
        private static readonly List<Component> _components = new List<Component>();
        private static readonly List<Component> _pendingAwakes = new List<Component>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> _destroyQueue = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
        private static readonly List<string> _sceneOrder = new List<string>();
        private static readonly Dictionary<string, Object> _resources = new Dictionary<string, Object>();
        private static List<ContactPair> _contacts = new List<ContactPair>();

        private static readonly Dictionary<(Type, string, bool), MethodInfo> _methodCache = new Dictionary<(Type, string, bool), MethodInfo>();
        private static readonly Dictionary<Type, FieldInfo[]> _fieldCache = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<string, Type> _componentTypes = new Dictionary<string, Type>();

        private static int _layoutDepth;
        private static bool _inStep;
        private static bool _registryDirty;
        private static string _pendingLevel;

        internal static int FrameCount;
        internal static double ScaledTime;
        internal static double RealTime;
        internal static string LoadedLevelName = "";
        internal static int LoadedLevelIndex = -1;
        internal static bool QuitRequested;

        internal static event Action<string> Logged;
        internal static event Action<string> SceneLoaded;

        #region Registry

        internal static bool IsLive(GameObject go)
        {
            return (object)go != null && !go._destroyed && !go._isAsset;
        }

        internal static void RegisterObject(GameObject go) { _objects.Add(go); }

        internal static void RegisterComponent(Component c) { _components.Add(c); }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < _objects.Count; i++)
            {
                GameObject go = _objects[i];
                if (IsLive(go))
                {
                    yield return go;
                }
            }
        }

        private static void SubtreeObjects(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go._transform._children)
            {
                SubtreeObjects(child._gameObject, into);
            }
        }

        private static List<Component> SubtreeComponents(GameObject go)
        {
            List<GameObject> objects = new List<GameObject>();
            SubtreeObjects(go, objects);
            List<Component> comps = new List<Component>();
            foreach (GameObject g in objects)
            {
                comps.AddRange(g._components);
            }
            return comps;
        }

        internal static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> found, bool firstOnly)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go._components)
            {
                if (!c._destroyed && type.IsInstanceOfType(c))
                {
                    found.Add(c);
                    if (firstOnly)
                    {
                        return;
                    }
                }
            }
            foreach (Transform child in go._transform._children)
            {
                CollectInChildren(child._gameObject, type, includeInactive, found, firstOnly);
                if (firstOnly && found.Count > 0)
                {
                    return;
                }
            }
        }

        internal static GameObject FindByName(string name)
        {
            if (name == null)
            {
                return null;
            }
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in LiveObjects())
            {
                if (go.name != first || !go.activeInHierarchy)
                {
                    continue;
                }
                if (slash < 0)
                {
                    return go;
                }
                if (go._transform._parent != null)
                {
                    continue;
                }
                Transform t = go._transform.Find(path.Substring(slash + 1));
                if (t != null && t._gameObject.activeInHierarchy)
                {
                    return t._gameObject;
                }
            }
            return null;
        }

        internal static List<Object> FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                foreach (GameObject go in LiveObjects())
                {
                    if (go.activeInHierarchy)
                    {
                        found.Add(go);
                    }
                }
                return found;
            }
            foreach (Component c in _components)
            {
                if (!c._destroyed && type.IsInstanceOfType(c) && IsLive(c._gameObject) && c._gameObject.activeInHierarchy)
                {
                    found.Add(c);
                }
            }
            return found;
        }

        internal static Type FindComponentType(string className)
        {
            Type found;
            if (_componentTypes.TryGetValue(className, out found))
            {
                return found;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == className || t.FullName == className) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        _componentTypes[className] = t;
                        return t;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Messages

        /// <summary>The instance method of that name, public or private, most derived type first; zeroOnly asks for no parameters.</summary>
        private static MethodInfo FindMethod(Type type, string name, bool zeroOnly)
        {
            (Type, string, bool) key = (type, name, zeroOnly);
            MethodInfo found;
            if (_methodCache.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(AllInstance))
                {
                    int count = m.GetParameters().Length;
                    if (m.Name == name && !m.IsGenericMethodDefinition && (zeroOnly ? count == 0 : count <= 1))
                    {
                        found = m;
                        break;
                    }
                }
            }
            _methodCache[key] = found;
            return found;
        }

        /// <summary>Calls the message on the component if it has it; an IEnumerator result runs as a coroutine. Exceptions are logged, as Unity does.</summary>
        private static bool Send(Component c, string name, bool zeroOnly, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, zeroOnly);
            if (m == null)
            {
                return false;
            }
            try
            {
                object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
                object result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
                IEnumerator routine = result as IEnumerator;
                MonoBehaviour mb = c as MonoBehaviour;
                if (routine != null && mb != null)
                {
                    StartCoroutine(mb, routine, null);
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            return true;
        }

        internal static void SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            if (!IsLive(go) || !go.activeInHierarchy)
            {
                return;
            }
            bool received = false;
            foreach (Component c in go._components.ToArray())
            {
                if (!c._destroyed)
                {
                    received |= Send(c, name, false, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Log("SendMessage " + name + " has no receiver!");
            }
        }

        internal static void BroadcastMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            if (!IsLive(go) || !go.activeInHierarchy)
            {
                return;
            }
            List<Component> comps = new List<Component>();
            CollectInChildren(go, typeof(Component), false, comps, false);
            bool received = false;
            foreach (Component c in comps)
            {
                if (!c._destroyed)
                {
                    received |= Send(c, name, false, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Log("BroadcastMessage " + name + " has no receiver!");
            }
        }

        #endregion

        #region Activation

        /// <summary>
        /// Brings the component in line with its object: Awake the first time its object is live and active (deferred
        /// while a layout runs), then OnEnable/OnDisable as its enabled state changes.
        /// </summary>
        internal static void Activate(Component c)
        {
            GameObject go = c._gameObject;
            if (c._destroyed || !IsLive(go))
            {
                return;
            }
            if (!c._awoken)
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                if (_layoutDepth > 0)
                {
                    if (!c._pendingAwake)
                    {
                        c._pendingAwake = true;
                        _pendingAwakes.Add(c);
                    }
                    return;
                }
                c._awoken = true;
                Send(c, "Awake", true, null);
            }
            SyncEnabled(c);
        }

        internal static void SyncEnabled(Component c)
        {
            if (!c._awoken || c._destroyed)
            {
                return;
            }
            GameObject go = c._gameObject;
            bool want = IsLive(go) && go.activeInHierarchy && c.IsEnabledFlag;
            if (want && !c._onEnableSent)
            {
                c._onEnableSent = true;
                Send(c, "OnEnable", true, null);
            }
            else if (!want && c._onEnableSent)
            {
                c._onEnableSent = false;
                Send(c, "OnDisable", true, null);
            }
        }

        internal static void HierarchyActivationChanged(GameObject go)
        {
            if (!IsLive(go))
            {
                return;
            }
            foreach (Component c in SubtreeComponents(go))
            {
                Activate(c);
            }
            if (!go.activeInHierarchy)
            {
                KillCoroutinesOfStoppedOwners();
            }
        }

        private static void FlushPendingAwakes()
        {
            while (_pendingAwakes.Count > 0)
            {
                Component[] pending = _pendingAwakes.ToArray();
                _pendingAwakes.Clear();
                foreach (Component c in pending)
                {
                    c._pendingAwake = false;
                    Activate(c);
                }
            }
        }

        internal static T Layout<T>(Func<T> build)
        {
            _layoutDepth++;
            T result;
            try
            {
                result = build();
            }
            finally
            {
                _layoutDepth--;
            }
            if (_layoutDepth == 0)
            {
                FlushPendingAwakes();
            }
            return result;
        }

        internal static GameObject Prefab(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            SubtreeObjects(go, tree);
            foreach (GameObject g in tree)
            {
                g._isAsset = true;
                foreach (Component c in g._components)
                {
                    c._onEnableSent = false;
                }
            }
            KillCoroutinesOfStoppedOwners();
            return go;
        }

        #endregion

        #region Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Log("Coroutine couldn't be started: the routine is null");
                return null;
            }
            if (!OwnerRunning(mb))
            {
                Log("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co._owner = mb;
            co._methodName = methodName;
            co._routine = routine;
            co._stack.Push(routine);
            _coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, string methodName, object value, bool hasValue)
        {
            MethodInfo method = null;
            for (Type t = mb.GetType(); t != null && method == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(AllInstance))
                {
                    int count = m.GetParameters().Length;
                    if (m.Name == methodName && typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && count <= 1
                        && (count == 1) == hasValue)
                    {
                        method = m;
                        break;
                    }
                }
            }
            if (method == null)
            {
                Log("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine;
            try
            {
                routine = (IEnumerator)method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, hasValue ? new[] { value } : null, null);
            }
            catch (Exception e)
            {
                Log(e);
                return null;
            }
            return StartCoroutine(mb, routine, methodName);
        }

        internal static void StopCoroutines(MonoBehaviour mb, string methodName, IEnumerator routine)
        {
            foreach (Coroutine co in _coroutines)
            {
                if (co._owner != (object)mb || co._done)
                {
                    continue;
                }
                if ((methodName == null && routine == null) || (methodName != null && co._methodName == methodName)
                    || (routine != null && co._routine == routine))
                {
                    co._done = true;
                }
            }
        }

        private static bool OwnerRunning(MonoBehaviour mb)
        {
            return !mb._destroyed && IsLive(mb._gameObject) && mb._gameObject.activeInHierarchy;
        }

        private static void KillCoroutinesOfStoppedOwners()
        {
            foreach (Coroutine co in _coroutines)
            {
                if (!co._done && !OwnerRunning(co._owner))
                {
                    co._done = true;
                }
            }
        }

        /// <summary>Runs the routine to its next yield: a yielded IEnumerator runs nested; null, WaitForSeconds and Coroutine set the wait.</summary>
        private static void Advance(Coroutine co)
        {
            while (!co._done)
            {
                IEnumerator top = co._stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Log(e);
                    co._done = true;
                    return;
                }
                if (co._done)
                {
                    return;
                }
                if (!moved)
                {
                    co._stack.Pop();
                    if (co._stack.Count == 0)
                    {
                        co._done = true;
                        return;
                    }
                    continue;
                }
                object yielded = top.Current;
                IEnumerator nested = yielded as IEnumerator;
                if (nested != null)
                {
                    co._stack.Push(nested);
                    continue;
                }
                co._waitFrame = FrameCount;
                co._waitFor = yielded as Coroutine;
                WaitForSeconds wait = yielded as WaitForSeconds;
                co._resumeTime = wait != null ? ScaledTime + wait._seconds : double.NegativeInfinity;
                return;
            }
        }

        private static bool Ready(Coroutine co)
        {
            if (FrameCount <= co._waitFrame)
            {
                return false;
            }
            if (co._waitFor != null)
            {
                return co._waitFor._done;
            }
            return ScaledTime + 1e-6 >= co._resumeTime;
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in _coroutines.ToArray())
            {
                if (co._done)
                {
                    continue;
                }
                if (!OwnerRunning(co._owner))
                {
                    co._done = true;
                    continue;
                }
                if (Ready(co))
                {
                    Advance(co);
                }
            }
            _coroutines.RemoveAll(co => co._done);
        }

        #endregion

        #region Frame

        internal static void Step()
        {
            FrameCount++;
            ScaledTime += Time.deltaTime;
            RealTime += Time.FrameLength;
            _inStep = true;
            try
            {
                FlushPendingAwakes();
                RunStarts();
                RunFrameMessage("Update");
                RunCoroutines();
                RunFrameMessage("LateUpdate");
                // Trigger contacts are worked out once per frame, after LateUpdate, unlike Unity,
                // where physics runs in its fixed step before Update.
                RunTriggers();
                RunDestroys();
            }
            finally
            {
                _inStep = false;
            }
            if (_pendingLevel != null)
            {
                string level = _pendingLevel;
                _pendingLevel = null;
                DoLoadLevel(level);
            }
            Input.EndFrame();
        }

        private static void RunStarts()
        {
            foreach (Component c in _components.ToArray())
            {
                if (c._awoken && !c._started && c._onEnableSent && !c._destroyed)
                {
                    c._started = true;
                    Send(c, "Start", true, null);
                }
            }
        }

        private static void RunFrameMessage(string name)
        {
            foreach (Component c in _components.ToArray())
            {
                if (c._started && c._onEnableSent && !c._destroyed)
                {
                    Send(c, name, true, null);
                }
            }
        }

        #endregion

        #region Destroy and clone

        internal static void Destroy(Object obj, float delay)
        {
            if ((object)obj == null || obj._destroyed)
            {
                return;
            }
            if (obj is Transform)
            {
                Log("Can't destroy Transform component of '" + obj.name + "'. Destroy the GameObject instead.");
                return;
            }
            _destroyQueue.Add(new KeyValuePair<Object, double>(obj, ScaledTime + delay));
        }

        private static void RunDestroys()
        {
            bool any = true;
            while (any)
            {
                any = false;
                for (int i = 0; i < _destroyQueue.Count; i++)
                {
                    if (ScaledTime + 1e-6 >= _destroyQueue[i].Value)
                    {
                        Object obj = _destroyQueue[i].Key;
                        _destroyQueue.RemoveAt(i);
                        DestroyNow(obj);
                        any = true;
                        break;
                    }
                }
            }
            Compact();
        }

        private static void DestroyNow(Object obj)
        {
            if (obj._destroyed)
            {
                return;
            }
            _registryDirty = true;
            GameObject go = obj as GameObject;
            Component single = obj as Component;
            if (go != null)
            {
                List<Component> comps = SubtreeComponents(go);
                foreach (Component c in comps)
                {
                    if (c._onEnableSent && !c._destroyed)
                    {
                        c._onEnableSent = false;
                        Send(c, "OnDisable", true, null);
                    }
                }
                foreach (Component c in comps)
                {
                    if (c._awoken && !c._destroyed)
                    {
                        Send(c, "OnDestroy", true, null);
                    }
                }
                List<GameObject> tree = new List<GameObject>();
                SubtreeObjects(go, tree);
                foreach (GameObject g in tree)
                {
                    g._destroyed = true;
                    foreach (Component c in g._components)
                    {
                        c._destroyed = true;
                    }
                }
                Transform parent = go._transform._parent;
                if (parent != null)
                {
                    parent._children.Remove(go._transform);
                }
            }
            else if (single != null)
            {
                if (single._onEnableSent)
                {
                    single._onEnableSent = false;
                    Send(single, "OnDisable", true, null);
                }
                if (single._awoken)
                {
                    Send(single, "OnDestroy", true, null);
                }
                single._destroyed = true;
                single._gameObject._components.Remove(single);
            }
            else
            {
                obj._destroyed = true;
            }
            KillCoroutinesOfStoppedOwners();
        }

        private static void Compact()
        {
            if (!_registryDirty)
            {
                return;
            }
            _registryDirty = false;
            _objects.RemoveAll(go => go._destroyed);
            _components.RemoveAll(c => c._destroyed);
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            Component c = target as Component;
            if (go == null && c != null)
            {
                go = c._gameObject;
            }
            if (go != null)
            {
                go._transform.root._gameObject._persistent = true;
            }
        }

        internal static Object Instantiate(Object original, bool hasPlace, Vector3 position, Quaternion rotation)
        {
            if ((object)original == null || original._destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            Component sourceComponent = original as Component;
            if (source == null && sourceComponent != null)
            {
                source = sourceComponent._gameObject;
            }
            if (source == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            Layout(() =>
            {
                GameObject clone = CloneObject(source, null, map);
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    Component from = pair.Key as Component;
                    if (from != null && !(from is Transform))
                    {
                        CopyFields(from, (Component)pair.Value, map);
                    }
                }
                clone._transform._localPosition = hasPlace ? position : source._transform.position;
                clone._transform._localRotation = hasPlace ? rotation : source._transform._localRotation;
                clone.name = source.name + "(Clone)";
                return clone;
            });
            return map[original];
        }

        private static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go._activeSelf = source._activeSelf;
            go.tag = source.tag;
            go.layer = source.layer;
            Transform st = source._transform;
            Transform t = go._transform;
            t._localPosition = st._localPosition;
            t._localRotation = st._localRotation;
            t._localScale = st._localScale;
            if (parent != null)
            {
                t._parent = parent;
                parent._children.Add(t);
            }
            map[source] = go;
            map[st] = t;
            foreach (Component c in source._components.ToArray())
            {
                if (!(c is Transform) && !c._destroyed)
                {
                    map[c] = go.AddComponentInternal(c.GetType(), true, false);
                }
            }
            foreach (Transform child in st._children.ToArray())
            {
                CloneObject(child._gameObject, t, map);
            }
            return go;
        }

        /// <summary>The fields Instantiate copies: every instance field below Component, but no delegates and no collections other than arrays and List&lt;T&gt;.</summary>
        private static FieldInfo[] CopiedFields(Type type)
        {
            FieldInfo[] fields;
            if (_fieldCache.TryGetValue(type, out fields))
            {
                return fields;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            // The walk takes every instance field, including private, readonly and [NonSerialized]
            // ones, unlike Unity, whose Instantiate copies only serialized fields.
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(AllInstance))
                {
                    Type ft = f.FieldType;
                    if (typeof(Delegate).IsAssignableFrom(ft))
                    {
                        continue;
                    }
                    bool isList = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
                    if (!ft.IsArray && !isList && ft != typeof(string) && !typeof(Object).IsAssignableFrom(ft) && typeof(IEnumerable).IsAssignableFrom(ft))
                    {
                        continue;
                    }
                    list.Add(f);
                }
            }
            fields = list.ToArray();
            _fieldCache[type] = fields;
            return fields;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in CopiedFields(from.GetType()))
            {
                f.SetValue(to, CopyValue(f.GetValue(from), map));
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if ((object)o != null && map.TryGetValue(o, out mapped))
            {
                return mapped;
            }
            return value;
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType)
                {
                    for (int i = 0; i < copy.Length; i++)
                    {
                        copy.SetValue(Remap(copy.GetValue(i), map), i);
                    }
                }
                return copy;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            // Any other reference value, such as an instance of a [Serializable] class, is shared
            // between the original and the clone here, unlike Unity, which gives the clone its own
            // copy.
            return Remap(value, map);
        }

        /// <summary>Gives each unset public or [SerializeField] reference field (GameObject, Transform, a component type) of the game's script a blank object.</summary>
        internal static void FillUnsetReferences(Component c)
        {
            // Unity leaves an unassigned reference field null. This stub instead fills it with a
            // new blank GameObject, that object's Transform, or a component added to it, and a
            // Collider field gets a BoxCollider.
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(AllInstance))
                {
                    bool serialized = f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute), false) : f.IsDefined(typeof(SerializeField), false);
                    if (!serialized || f.IsInitOnly || f.IsDefined(typeof(HideInInspector), false))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft))
                    {
                        continue;
                    }
                    if ((Object)f.GetValue(c) != null)
                    {
                        continue;
                    }
                    Type add = ft == typeof(Collider) ? typeof(BoxCollider) : ft;
                    if (add != typeof(GameObject) && (add.IsAbstract || add == typeof(Component) || add == typeof(Behaviour) || add == typeof(MonoBehaviour)))
                    {
                        continue;
                    }
                    GameObject blank = new GameObject(f.Name);
                    object value = blank;
                    if (add == typeof(Transform))
                    {
                        value = blank.transform;
                    }
                    else if (add != typeof(GameObject))
                    {
                        value = blank.AddComponent(add);
                    }
                    if (c._gameObject._isAsset)
                    {
                        Prefab(blank);
                    }
                    f.SetValue(c, value);
                }
            }
        }

        #endregion

        #region Physics

        private struct ContactPair : IEquatable<ContactPair>
        {
            public Collider A;
            public Collider B;

            public bool Equals(ContactPair other) { return ReferenceEquals(A, other.A) && ReferenceEquals(B, other.B); }
            public override bool Equals(object obj) { return obj is ContactPair && Equals((ContactPair)obj); }
            public override int GetHashCode() { return A._instanceId * 31 + B._instanceId; }
        }

        private static bool Usable(Collider c)
        {
            return !c._destroyed && c.enabled && IsLive(c._gameObject) && c._gameObject.activeInHierarchy;
        }

        internal static List<RaycastHit> RaycastAll(Ray ray, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            List<int> order = new List<int>();
            Vector3 o = ray.origin;
            foreach (Component comp in _components)
            {
                Collider c = comp as Collider;
                // The ray's direction is never read. A collider counts as hit when the origin lies
                // inside its bounds in x and y, at the near z face, as if every ray pointed along
                // +z, unlike Unity, which casts along ray.direction.
                if (c == null || !Usable(c) || (layerMask & (1 << c._gameObject.layer)) == 0)
                {
                    continue;
                }
                Bounds b = c.bounds;
                Vector3 min = b.min;
                Vector3 max = b.max;
                if (o.x < min.x || o.x > max.x || o.y < min.y || o.y > max.y)
                {
                    continue;
                }
                float d = min.z - o.z;
                if (d > distance)
                {
                    continue;
                }
                RaycastHit hit = new RaycastHit();
                hit._collider = c;
                hit._point = new Vector3(o.x, o.y, min.z);
                hit._distance = d;
                hits.Add(hit);
                order.Add(c._instanceId);
            }
            int[] index = new int[hits.Count];
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = i;
            }
            Array.Sort(index, (x, y) =>
            {
                int byZ = hits[x]._point.z.CompareTo(hits[y]._point.z);
                return byZ != 0 ? byZ : order[y].CompareTo(order[x]);
            });
            List<RaycastHit> sorted = new List<RaycastHit>();
            foreach (int i in index)
            {
                sorted.Add(hits[i]);
            }
            return sorted;
        }

        /// <summary>
        /// Enabled colliders of live, active objects whose bounds overlap in x,y, where one has a Rigidbody (on itself or
        /// a parent) and they do not share it: OnTriggerEnter the first frame, OnTriggerStay after, OnTriggerExit when
        /// they part or one is gone; each sent to both objects with the other collider.
        /// </summary>
        private static void RunTriggers()
        {
            // Pairs get trigger messages with no isTrigger check and no overlap test in z, unlike
            // Unity, which compares bounds in all three axes and sends collision messages rather
            // than trigger messages when neither collider is a trigger.
            List<Collider> colliders = new List<Collider>();
            foreach (Component comp in _components)
            {
                Collider c = comp as Collider;
                if (c != null && Usable(c))
                {
                    colliders.Add(c);
                }
            }
            int n = colliders.Count;
            float[] minX = new float[n];
            float[] maxX = new float[n];
            float[] minY = new float[n];
            float[] maxY = new float[n];
            Rigidbody[] bodies = new Rigidbody[n];
            for (int i = 0; i < n; i++)
            {
                Bounds b = colliders[i].bounds;
                Vector3 min = b.min;
                Vector3 max = b.max;
                minX[i] = min.x;
                maxX[i] = max.x;
                minY[i] = min.y;
                maxY[i] = max.y;
                bodies[i] = colliders[i].attachedRigidbody;
            }
            List<ContactPair> current = new List<ContactPair>();
            for (int i = 0; i < n; i++)
            {
                if ((object)bodies[i] == null)
                {
                    continue;
                }
                for (int j = 0; j < n; j++)
                {
                    // Overlap in x,y; a pair of two bodies is met twice, so it is taken once, from its first collider.
                    if (minX[i] > maxX[j] || maxX[i] < minX[j] || minY[i] > maxY[j] || maxY[i] < minY[j])
                    {
                        continue;
                    }
                    if (j == i || ((object)bodies[j] != null && j < i))
                    {
                        continue;
                    }
                    if ((object)colliders[i]._gameObject == colliders[j]._gameObject || (object)bodies[i] == bodies[j])
                    {
                        continue;
                    }
                    ContactPair p;
                    p.A = i < j ? colliders[i] : colliders[j];
                    p.B = i < j ? colliders[j] : colliders[i];
                    current.Add(p);
                }
            }
            HashSet<ContactPair> before = new HashSet<ContactPair>(_contacts);
            HashSet<ContactPair> now = new HashSet<ContactPair>(current);
            List<ContactPair> previous = _contacts;
            _contacts = current;
            foreach (ContactPair p in current)
            {
                string message = before.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter";
                SendTrigger(p.A, message, p.B);
                SendTrigger(p.B, message, p.A);
            }
            foreach (ContactPair p in previous)
            {
                if (!now.Contains(p))
                {
                    SendTrigger(p.A, "OnTriggerExit", p.B);
                    SendTrigger(p.B, "OnTriggerExit", p.A);
                }
            }
        }

        private static void SendTrigger(Collider receiver, string message, Collider other)
        {
            GameObject go = receiver._gameObject;
            if (!IsLive(go) || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go._components.ToArray())
            {
                if (!c._destroyed)
                {
                    Send(c, message, false, other);
                }
            }
        }

        #endregion

        #region Scenes, resources, quit, log

        internal static void RegisterScene(string name, Action layout)
        {
            if (!_scenes.ContainsKey(name))
            {
                _sceneOrder.Add(name);
            }
            _scenes[name] = layout;
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < _sceneOrder.Count ? _sceneOrder[index] : null;
        }

        internal static void LoadLevel(string name)
        {
            if (name == null)
            {
                Log("Application.LoadLevel: no such level");
                return;
            }
            if (_inStep)
            {
                _pendingLevel = name;
                return;
            }
            DoLoadLevel(name);
        }

        private static void DoLoadLevel(string name)
        {
            foreach (GameObject go in _objects.ToArray())
            {
                if (IsLive(go) && go._transform._parent == null && !go._persistent)
                {
                    DestroyNow(go);
                }
            }
            Compact();
            LoadedLevelName = name;
            LoadedLevelIndex = _sceneOrder.IndexOf(name);
            Action layout;
            if (_scenes.TryGetValue(name, out layout) && layout != null)
            {
                Layout(() =>
                {
                    layout();
                    return 0;
                });
            }
            if (SceneLoaded != null)
            {
                SceneLoaded(name);
            }
        }

        internal static void RegisterResource(string path, Object asset)
        {
            GameObject go = asset as GameObject;
            if (go != null && !go._isAsset)
            {
                Prefab(go);
            }
            _resources[path] = asset;
        }

        internal static Object LoadResource(string path, Type type)
        {
            Object asset;
            // Only assets handed to RegisterResource can be found here, unlike Unity's
            // Resources.Load, which reads them from the project's Resources folders.
            if (path == null || !_resources.TryGetValue(path, out asset) || asset == null)
            {
                return null;
            }
            return type == null || type.IsInstanceOfType(asset) ? asset : null;
        }

        internal static void Quit()
        {
            if (QuitRequested)
            {
                return;
            }
            foreach (Component c in _components.ToArray())
            {
                if (c._awoken && !c._destroyed && IsLive(c._gameObject))
                {
                    Send(c, "OnApplicationQuit", true, null);
                }
            }
            QuitRequested = true;
        }

        internal static void Log(object message)
        {
            // Text reaches only the Logged subscribers and is dropped when there are none, unlike
            // Unity, which writes it to its console and log file.
            string text = message == null ? "Null" : message.ToString();
            if (Logged != null)
            {
                Logged(text);
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in _objects)
            {
                go._destroyed = true;
            }
            foreach (Component c in _components)
            {
                c._destroyed = true;
            }
            foreach (Object asset in _resources.Values)
            {
                if ((object)asset != null)
                {
                    asset._destroyed = true;
                }
            }
            foreach (Coroutine co in _coroutines)
            {
                co._done = true;
            }
            _objects.Clear();
            _components.Clear();
            _pendingAwakes.Clear();
            _coroutines.Clear();
            _destroyQueue.Clear();
            _scenes.Clear();
            _sceneOrder.Clear();
            _resources.Clear();
            _contacts = new List<ContactPair>();
            _layoutDepth = 0;
            _inStep = false;
            _registryDirty = false;
            _pendingLevel = null;
            FrameCount = 0;
            ScaledTime = 0;
            RealTime = 0;
            LoadedLevelName = "";
            LoadedLevelIndex = -1;
            QuitRequested = false;
            Time.timeScale = 1f;
            Application.runInBackground = false;
            Input.Reset();
            Screen.Reset();
            Random.Reseed();
        }

        #endregion
    }
}
