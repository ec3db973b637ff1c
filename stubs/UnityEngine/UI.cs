// A plain stand-in of Unity's UI, events, event system and scene manager, written from what the
// game's scripts call. The controls keep their state and call their listeners; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
        List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    /// <summary>
    /// What Dropdown and Slider share: setting a different value raises onValueChanged, as in
    /// Unity.
    /// </summary>
    public class ValueControl<T, TEvent> : Behaviour where TEvent : UnityEvent<T>, new()
    {
        T current;
        public TEvent onValueChanged = new TEvent();

        public T value
        {
            get { return current; }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(current, value))
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class Dropdown : ValueControl<int, Dropdown.DropdownEvent>
    {
        public class DropdownEvent : UnityEvent<int>
        {
        }
    }

    public class Slider : ValueControl<float, Slider.SliderEvent>
    {
        public class SliderEvent : UnityEvent<float>
        {
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        /// <summary>
        /// The object under the pointer.
        /// </summary>
        public GameObject pointerEnter;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>
        /// Raised once the named scene is the active one; the host builds its objects then.
        /// </summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        /// <summary>
        /// Destroys the loaded scene's objects, makes the named scene the active one and raises
        /// sceneLoaded.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Object.Destroy(go);
                }
            }
            active = new Scene { name = sceneName };
            if (sceneLoaded != null)
            {
                sceneLoaded(active, LoadSceneMode.Single);
            }
        }
    }
}
