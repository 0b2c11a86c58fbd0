// Stand-in per il motore Unity e per TextMesh Pro: i componenti dell'interfaccia come semplice
// stato (testo, immagine, colore, cliccabile), che il programma ospite mostra e comanda.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> ascoltatori = new List<UnityAction>();

        public void AddListener(UnityAction azione)
        {
            ascoltatori.Add(azione);
        }

        public void Invoke()
        {
            foreach (UnityAction azione in ascoltatori.ToArray())
            {
                azione();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag;
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}

namespace TMPro
{
    using UnityEngine;

    [Flags]
    public enum FontStyles
    {
        Normal = 0,
        SmallCaps = 32
    }

    public enum TextAlignmentOptions
    {
        Center
    }

    public class TMP_FontAsset : Object
    {
    }

    public class TMP_Text : Behaviour
    {
        public string text = "";
        public TMP_FontAsset font;
        public float fontSize = 36;
        public TextAlignmentOptions alignment;
        public bool raycastTarget = true;
        public FontStyles fontStyle;
        public Color color = Color.white;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    /// <summary>
    /// image è lo sfondo della casella, l'Image dello stesso oggetto.
    /// </summary>
    public class TMP_InputField : Behaviour
    {
        string testo = "";
        public int characterLimit;
        public bool readOnly;

        public string text
        {
            get { return testo; }
            set { testo = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value; }
        }

        public Image image
        {
            get { return GetComponent<Image>(); }
        }

        /// <summary>
        /// Select and ActivateInputField do nothing in this stub. In TextMesh Pro they focus the
        /// field and start text editing.
        /// </summary>
        public void Select()
        {
        }

        public void ActivateInputField()
        {
        }
    }
}
