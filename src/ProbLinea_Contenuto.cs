using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Il personaggio (Lino, Marcella, Pinco) che il bambino trascina lungo la linea dei numeri. Sta in
/// un ProbLinea_Contenitore come Contenuto_DragDrop sta in un Contenitore_DragDrop.
/// </summary>
[RequireComponent(typeof(Image))]
public class ProbLinea_Contenuto : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Stringa del nome del gameObject che conterrà l'icona da trascinare
    /// </summary>
    private static string nomeCanvas = "DragAndDropCanvas";
    private static int canvasSortOrder = 100;

    /// <summary>
    /// Un solo trascinamento alla volta: OnBeginDrag imposta questi valori e Ripristina li azzera
    /// dopo l'evento di fine, così le coroutine NotificaDragEnd in attesa terminano.
    /// </summary>
    public static ProbLinea_Contenuto contenutoTrascinato;
    public static GameObject iconaElementoTrascinato;
    public static ProbLinea_Contenitore contenitoreSorgente;

    /// <summary>
    /// Canvas condiviso per l'icona, creato al primo bisogno e di nuovo dopo un cambio di scena.
    /// </summary>
    static Canvas mioCanvas = null;

    public delegate void DragEvent(ProbLinea_Contenuto item);
    public static event DragEvent OnStartDragContenuto;
    public static event DragEvent OnEndDragContenuto;

    void Awake()
    {
        if (mioCanvas == null)
        {
            GameObject canvasTmp = new GameObject(nomeCanvas);
            mioCanvas = canvasTmp.AddComponent<Canvas>();
            mioCanvas.renderMode = RenderMode.ScreenSpaceOverlay;
            mioCanvas.sortingOrder = canvasSortOrder;
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        contenitoreSorgente = GetCell();
        contenutoTrascinato = this;

        //icona che segue il puntatore con l'immagine del personaggio
        iconaElementoTrascinato = new GameObject("Icon");
        iconaElementoTrascinato.transform.SetParent(mioCanvas.transform);
        Image icona = iconaElementoTrascinato.AddComponent<Image>();
        icona.sprite = GetComponent<Image>().sprite;
        icona.raycastTarget = false;

        // Il personaggio non riceve raycast durante il trascinamento, così il drop arriva al
        // contenitore sotto il puntatore.
        ImpostaRaycast(false);

        if (OnStartDragContenuto != null)
        {
            OnStartDragContenuto(this);
        }
    }

    public void OnDrag(PointerEventData data)
    {
        if (iconaElementoTrascinato != null)
        {
            iconaElementoTrascinato.transform.position = Input.mousePosition;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Ripristina();
    }

    void Ripristina()
    {
        if (iconaElementoTrascinato != null)
        {
            Destroy(iconaElementoTrascinato);
        }

        if (OnEndDragContenuto != null)
        {
            OnEndDragContenuto(this);
        }

        contenutoTrascinato = null;
        iconaElementoTrascinato = null;
        contenitoreSorgente = null;
    }

    void OnDisable()
    {
        Ripristina();
    }

    /// <summary>
    /// Funzione per impostare la sensibilità dell'immagine adibita al raycast
    /// </summary>
    public void ImpostaRaycast(bool condition)
    {
        GetComponent<Image>().raycastTarget = condition;
    }

    public void ImpostaImmagine(Sprite immagine)
    {
        GetComponent<Image>().sprite = immagine;
    }

    /// <summary>
    /// Il contenitore in cui si trova il personaggio
    /// </summary>
    public ProbLinea_Contenitore GetCell()
    {
        return GetComponentInParent<ProbLinea_Contenitore>();
    }
}
