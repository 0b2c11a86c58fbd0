/*
 * Lets a UI element be dragged with the mouse and returns it to its starting position on release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OggDrag : MonoBehaviour,  IBeginDragHandler, IEndDragHandler, IDragHandler {

    private Vector3 posizioneIniziale;
    private CanvasGroup mioCanvasGroup;

    private void Awake()
    {
        mioCanvasGroup = GetComponent<CanvasGroup>();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        posizioneIniziale = transform.position;
        // Last sibling draws above its siblings while dragged.
        transform.SetAsLastSibling();
        // Without raycast blocking the pointer reaches the element beneath, so its drop handler
        // receives OnDrop.
        mioCanvasGroup.blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = Input.mousePosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        transform.position = posizioneIniziale;
        mioCanvasGroup.blocksRaycasts = true;
    }

    
}
