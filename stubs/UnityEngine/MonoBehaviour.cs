// A plain stand-in of Unity's MonoBehaviour: the Awake, Start and Update messages, Invoke and
// coroutines, driven by one frame step that the host program calls (Step is not Unity API).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        bool started;
        List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();
        List<Coroutine> coroutines = new List<Coroutine>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            coroutine.Resume();
            return coroutine;
        }

        /// <summary>
        /// Unity stops by name only the coroutines that were started by name, and nothing here
        /// starts one that way, so there is nothing for this to stop.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
        }

        internal void Fresh()
        {
            awake = false;
            started = false;
            invokes = new List<KeyValuePair<string, float>>();
            coroutines = new List<Coroutine>();
        }

        internal void Call(string message)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, null);
                    return;
                }
            }
        }

        bool Running
        {
            get { return !destroyed && enabled && gameObject.activeInHierarchy; }
        }

        /// <summary>
        /// Not Unity API: the host's frame. Calls Start on behaviours not yet started and Update on
        /// active ones, lets the seconds pass (scaled by Time.timeScale), then runs the Invoke calls
        /// and resumes the coroutines that are due.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.scene)
            {
                behaviours.AddRange(go.GetComponents<MonoBehaviour>());
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.Running && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.Running)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                foreach (KeyValuePair<string, float> invoke in behaviour.invokes.ToArray())
                {
                    if (!behaviour.destroyed && invoke.Value <= Time.time)
                    {
                        behaviour.invokes.Remove(invoke);
                        behaviour.Call(invoke.Key);
                    }
                }
                foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                {
                    if (!behaviour.destroyed && coroutine.due <= Time.time && !coroutine.Resume())
                    {
                        behaviour.coroutines.Remove(coroutine);
                    }
                }
            }
        }
    }

    public class Coroutine
    {
        IEnumerator routine;
        internal float due;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        /// <summary>
        /// Runs the routine to its next yield; a WaitForSeconds puts the next run that far off in
        /// game time, anything else puts it at the next frame.
        /// </summary>
        internal bool Resume()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            due = Time.time + (wait != null ? wait.seconds : 0);
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
