// Stand-in for the game engine: UI (Button, Image, RawImage), events, pointer interfaces, TMPro text and SceneManager.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }

        /// <summary>For Instantiate: a listener on a component inside the cloned hierarchy moves to its counterpart.</summary>
        internal void CopyFrom(UnityEvent source, Dictionary<Object, Object> map)
        {
            listeners.Clear();
            foreach (UnityAction a in source.listeners)
                listeners.Add(a.Target is Component c && map.TryGetValue(c, out Object copy)
                    ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), copy, a.Method)
                    : a);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    /// <summary>The host clicks it through Engine.Click, which invokes onClick when enabled and interactable.</summary>
    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public class PointerEventData { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the current frame every object is destroyed and the scene is built anew.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestScene(sceneBuildIndex);
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";

        public void SetText(string sourceText) => text = sourceText;
        public void ForceMeshUpdate() { }

        /// <summary>
        /// A plausible size of the text as drawn at font size 36: rich-text tags dropped, 18 units
        /// per character of the longest line, 43 per line.
        /// </summary>
        public Vector2 GetRenderedValues(bool onlyVisibleCharacters)
        {
            string[] lines = Regex.Replace(text ?? "", "<[^>]*>", "").Split('\n');
            int longest = 0;
            foreach (string l in lines) longest = Math.Max(longest, l.Length);
            return new Vector2(longest * 18f, lines.Length * 43f);
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    /// <summary>A text in the world.</summary>
    public class TextMeshPro : TMP_Text { }
}
