/*
 * Logs the name of the dragged object dropped onto this element, only while Attivo is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OggDrop : MonoBehaviour, IDropHandler {

    public bool Attivo;

    public void OnDrop(PointerEventData eventData)
    {
        if (Attivo && eventData.pointerDrag != null)
        {
            Debug.Log(eventData.pointerDrag.name);
        }
    }
}
