using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Contenuto_DragDrop : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Questo gameObject deve contenere l'icona da mostrare durante il trascinamento
    ///  e i componenti "Image" "LayoutElement" "CanvasGroup"   
    /// </summary>
    [SerializeField] GameObject contenutoPerIconaDrag = null;

    /// <summary>
    /// Set by Disabilitata cells. OnBeginDrag then does nothing, but OnEndDrag still runs
    /// Ripristina.
    /// </summary>
    public bool dragDisabilitato = false;

    /// <summary>
    /// Stringa del nome del gameObject che conterrà l'icona da trascinare
    /// </summary>
    private static string nomeCanvas = "DragAndDropCanvas";
    private static int canvasSortOrder = 100;

    /// <summary>
    /// Informazioni pubbliche sull'elemento trascinato
    /// </summary>
    public static Contenuto_DragDrop contenutoCheDragga;
    /// <summary>
    /// A single drag at a time is shared through these statics; OnBeginDrag sets them and
    /// Ripristina clears them.
    /// </summary>
    public static GameObject oggDrag;
    public static Contenitore_DragDrop contenitoreSorgente;
    //-------------------------------------------------------
    /// <summary>
    /// Questo è il canvas del canvas, verrà creato a runtime quando
    /// si effettua il primo drag. La stessa istanza sarà riutilizzata
    /// per tutti gli altri item per questo contenitore
    /// </summary>
    static Canvas mioCanvas = null;

    public delegate void DragEvent(Contenuto_DragDrop item);
    public static event DragEvent EventoAvvioDrag;
    public static event DragEvent EventoTermineDrag;

    bool maiuscoletto;

    void Awake()
    {
        // The static canvas is shared by all blocks. After a scene unload Unity's null check
        // reports the destroyed canvas as null, so a new one is built. Sort order 100 draws the
        // icon above canvases with a lower order.
        if (mioCanvas == null)
        {
            GameObject canvasTmp = new GameObject(nomeCanvas);
            mioCanvas = canvasTmp.AddComponent<Canvas>();
            mioCanvas.renderMode = RenderMode.ScreenSpaceOverlay;
            mioCanvas.sortingOrder = canvasSortOrder;
        }
        // Read once per block, so a later preference change only affects blocks created
        // afterwards.
        maiuscoletto = PlayerPrefsController.GetMaiuscolettoPref();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (dragDisabilitato == false)
        {
            //---------------------------------------
            contenitoreSorgente = GetContenitore();
            contenutoCheDragga = this;

            // contenutoPerIconaDrag must be assigned and must have a child named "TextTMP".
            oggDrag = Instantiate(contenutoPerIconaDrag);
            oggDrag.transform.SetParent(mioCanvas.transform);
            oggDrag.name = "Icon";
            oggDrag.transform.localScale = transform.localScale;

            Image miaImage = GetComponent<Image>();
            // The block itself must also have a "TextTMP" child.
            TMP_Text miotesto = transform.Find("TextTMP").GetComponent<TMP_Text>();

            // The block ignores raycasts during the drag, so the drop hits the cell under the
            // pointer.
            miaImage.raycastTarget = false;

            TMP_Text tmptesto = oggDrag.transform.Find("TextTMP").GetComponent<TMP_Text>();
            tmptesto.text = miotesto.text;
            tmptesto.font = miotesto.font;
            tmptesto.fontSize = miotesto.fontSize;
            tmptesto.alignment = miotesto.alignment;
            tmptesto.raycastTarget = miotesto.raycastTarget;

            //invia messaggio di avvio drag (assegnato dal contenitore destinazione
            if (EventoAvvioDrag != null)
            {
                // Raised after the statics are set, so handlers can read oggDrag and
                // contenutoCheDragga.
                EventoAvvioDrag(this);
            }
        }
    }

    public void OnDrag(PointerEventData data)
    {
        if (oggDrag != null)
        {
            // Input.mousePosition is in screen pixels, and on a ScreenSpaceOverlay canvas world
            // position equals screen position.
            oggDrag.transform.position = Input.mousePosition;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Ripristina();
    }

    void Ripristina()
    {
        if (oggDrag != null)
        {
            Destroy(oggDrag);
        }

        //invia messaggio di termine del drag (assegnato dal contenitore destinazione)
        if (EventoTermineDrag != null)
        {
            // Handlers run while the statics still describe the drag. They are cleared only
            // afterwards, which lets waiting NotificaTermineDrag coroutines finish.
            EventoTermineDrag(this);
        }

        contenutoCheDragga = null;

        oggDrag = null;

        contenitoreSorgente = null;
    }

    /// <summary>
    /// Funzione per impostare la sensibilità delll'immagine adibita al raycast
    /// </summary>
    /// <param name="condition">True la reagisce al raycast altrimenti no</param>
    public void ImpostaRaycast(bool condition)
    {
        Image miaImage = GetComponent<Image>();

        //controllo se l'oggetto trovato non è nullo
        if (miaImage != null)
        {
            //se presente cambio actived 
            miaImage.raycastTarget = condition;
        }
    }
    /// <summary>
    /// Funzione per ottenere il riferimento al gameObject contenitore padre
    /// </summary>
    /// <returns>GameObjet Contenitore</returns>
    public Contenitore_DragDrop GetContenitore()
    {
        return GetComponentInParent<Contenitore_DragDrop>();
    }

    /// <summary>
    /// Runs for any block that is disabled or destroyed, including one not being dragged. It fires
    /// EventoTermineDrag and clears the shared drag state.
    /// </summary>
    void OnDisable()
    {
        Ripristina();
    }
    /// <summary>
    /// Funzione per scrivere il testo nel contenitore corrente
    /// </summary>
    /// <param name="Testo"></param>
    public void ScriviTesto(string Testo)
    {
        TMP_Text tmptesto = transform.Find("TextTMP").GetComponent<TMP_Text>();
        tmptesto.text = Testo;

        if (maiuscoletto)
        {
            tmptesto.fontStyle = FontStyles.SmallCaps;
        }
        else
        {
            tmptesto.fontStyle = FontStyles.Normal;
        }
    }
    public string GetTesto()
    {
        TMP_Text tmptesto = transform.Find("TextTMP").GetComponent<TMP_Text>();
        return tmptesto.text;
    }
    /// <summary>
    /// Funzione per inserire l'immagine indicata dal percorso
    /// </summary>
    /// <param name="pathImmagine"></param>
    public void InserisciImmagine(string pathImmagine)
    {
        //Definizione variabili
        Image img;
        //Assegnazione
        img = GetComponent<Image>();
        img.sprite = GestioneImmagini.RecuperaSprite(pathImmagine);
    }
}
