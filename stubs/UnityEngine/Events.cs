// Stand-in for UnityEngine.Events: UnityAction and UnityEvent, with the persistent (scene-wired) calls
// that the host sets the way a scene file would, and that Instantiate copies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase : ICloneInto
    {
        /// <summary>A call wired in the scene: a method of a component, with its one static argument where it has one.</summary>
        public sealed class PersistentCall
        {
            public Object target;
            public string methodName;
            public object argument;
            public bool dynamic;
        }
        internal readonly List<PersistentCall> persistent = new List<PersistentCall>();

        public int GetPersistentEventCount() => persistent.Count;
        public Object GetPersistentTarget(int index) => persistent[index].target;
        public string GetPersistentMethodName(int index) => persistent[index].methodName;
        public object GetPersistentArgument(int index) => persistent[index].argument;

        /// <summary>Wires a method as the scene file would (editor-only in Unity). With dynamic, the event's own value is passed.</summary>
        public void AddPersistentListener(Object target, string methodName, object argument = null, bool dynamic = false)
            => persistent.Add(new PersistentCall { target = target, methodName = methodName, argument = argument, dynamic = dynamic });

        protected void InvokePersistent(object[] eventArgs)
        {
            foreach (var call in persistent.ToList())
            {
                if (call.target == null) continue;
                var m = Engine.FindMethod(call.target.GetType(), call.methodName);
                if (m == null) continue;
                object[] args = m.GetParameters().Length == 0 ? null
                    : new[] { call.dynamic && eventArgs.Length > 0 ? eventArgs[0] : Convert.ChangeType(call.argument, m.GetParameters()[0].ParameterType) };
                // Each call's exception is caught and passed to Engine.Report so that later calls
                // still run; in Unity an exception from a listener propagates out of Invoke and
                // the remaining listeners are skipped.
                try { m.Invoke(call.target, args); }
                catch (Exception e) { Engine.Report(e); }
            }
        }

        object ICloneInto.CloneFor(Component owner, Dictionary<object, object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (var c in persistent)
                copy.persistent.Add(new PersistentCall
                {
                    target = c.target != null && map.TryGetValue(c.target, out var t) ? (Object)t : c.target,
                    methodName = c.methodName, argument = c.argument, dynamic = c.dynamic,
                });
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            InvokePersistent(new object[0]);
            foreach (var c in calls.ToList())
                try { c(); } catch (Exception e) { Engine.Report(e); }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            foreach (var c in calls.ToList())
                try { c(arg0); } catch (Exception e) { Engine.Report(e); }
        }
    }
}
