/*
 * Keeps a running score of right and wrong answers. It shows a happy or sad face on a child image,
 * plays a matching sound, and writes both counts into two child TextMeshPro labels. Awake finds
 * the child objects, then swaps in any user face images from the feedback folder. Start styles
 * every child text and writes the first counts. The public methods Esatto, Errato and Resetta,
 * plus the setters, must run only after Awake, because they use the image and label references it
 * stores.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using TMPro;

/// <summary>
//Gestisce il pannello con le facce, un eventuale font a scelta, e tre suoni di fine attività (corretta, errata, fine esercizio)
/// </summary>
public class EsattoErrato : MonoBehaviour
{
    [Header("Immagini")]
    [Tooltip("Immagine per risposta esatta.")]
    [SerializeField] private Sprite faccinaSi = null;
    [Tooltip("Immagine per risposta errata.")]
    [SerializeField] private Sprite faccinaNo = null;

    [Header("Suoni")]
    [Tooltip("Suono per risposta esatta.")]
    [SerializeField] private AudioClip audioSi = null;
    [Tooltip("Suono per risposta errata.")]
    [SerializeField] private AudioClip audioNo = null;
    [Tooltip("Suono per il termine serie attività.")]
    [SerializeField] private AudioClip audioFinito = null;

    [Header("Testo")]
    [Tooltip("Font del testo.")]
    [SerializeField] private TMP_FontAsset fontAssetTMP = null;
    [Tooltip("Dimensione del testo.")]
    [SerializeField] private float dimensioneFont = 36;
    [Tooltip("Colore del testo.")]
    [SerializeField] private Color coloreTesto = Color.green;

    [Header("Personalizzazione Utente")]
    [Tooltip("Nome immagine faccina si.")]
    [SerializeField] private string nomeImmagineSi = "img_si.png";
    [Tooltip("Nome immagine faccina no.")]
    [SerializeField] private string nomeImmagineNo = "img_no.png";


    //conteggio attività esatte
    private int conteggioEsatti = 0;

    //conteggio attività errate
    private int conteggioErrati = 0;

    private const string NOME_CHILD_FACCINA = "Faccina";
    private const string NOME_CHILD_CONTEGGIO_ESATTI = "ContEsatti";
    private const string NOME_CHILD_CONTEGGIO_ERRATI = "ContErrati";

    // Path di Lavoro
    private string pathRinforzo;

    // Componenti vincolate al gameObject corrente
    private Image myImage;

    // Tutti i TransformMP sono Children del gameObject corrente
    private TextMeshProUGUI[] elementiTMP;
    private TextMeshProUGUI contEsattiTMP;
    private TextMeshProUGUI contErratiTMP;

    private Camera myCamera;

    private void Awake()
    {
        // The folder must be known before ControllaAssetUtente, which joins it with each image
        // file name.
        pathRinforzo = GestoreCartelle.GetPathCartellaFeedback();
        // Only direct children are searched, so a "Faccina" object deeper in the hierarchy is not
        // found.
        foreach (Transform child in transform)
        {
            if (child.name == NOME_CHILD_FACCINA)
            {
                myImage = child.GetComponent<Image>();
            }
        }

        // The camera is used only as the world position where PlayClipAtPoint creates its
        // temporary audio source.
        myCamera = FindObjectOfType<Camera>();

        TrovaTesti();

        ControllaAssetUtente();

        // This runs after ControllaAssetUtente, so the panel starts with the user's happy face
        // whenever that file loaded.
        myImage.sprite = faccinaSi;
    }

    private void Start()
    {
        InizializzaTesti();
        AggiornaConteggi();
    }

    /// <summary>
    /// Chiamata dal gestore Drag and Drop
    /// </summary>
    /// <param name="hoFinito">true se la serie di attività è terminata</param>
    /// <param name="Muto">true per non riprodurre suoni</param>
    public void Esatto(bool hoFinito = false, bool Muto = false)
    {
        myImage.sprite = faccinaSi;

        // Muto silences only the sound; the face and the count still change.
        if (Muto == false)
        {
            if (hoFinito == false)
            {
                AudioSource.PlayClipAtPoint(audioSi, myCamera.transform.position);
            }
            else
            {
                AudioSource.PlayClipAtPoint(audioFinito, myCamera.transform.position);
            }
        }

        conteggioEsatti++;
        AggiornaConteggi();
    }

    /// <summary>
    /// Il gestore Drag and Drop la raggiunge con SendMessageUpwards, che non passa argomenti
    /// </summary>
    public void Esatto()
    {
        Esatto(false, false);
    }

    public void Errato()
    {
        myImage.sprite = faccinaNo;

        // Unlike Esatto, a wrong answer has no mute option and always plays its clip.
        AudioSource.PlayClipAtPoint(audioNo, myCamera.transform.position);

        conteggioErrati++;
        AggiornaConteggi();
    }

    public void Resetta()
    {
        myImage.sprite = faccinaSi;
        conteggioEsatti = 0;
        conteggioErrati = 0;

        AggiornaConteggi();
    }

    private void TrovaTesti()
    {
        // Passing true also collects inactive labels, and every label found gets styled in
        // InizializzaTesti, not just the two counters.
        elementiTMP = GetComponentsInChildren<TextMeshProUGUI>(true);

        foreach (TextMeshProUGUI tmp in elementiTMP)
        {
            if (tmp.gameObject.name == NOME_CHILD_CONTEGGIO_ESATTI)
            {
                contEsattiTMP = tmp;
            }
            if (tmp.gameObject.name == NOME_CHILD_CONTEGGIO_ERRATI)
            {
                contErratiTMP = tmp;
            }
        }
    }

    private void InizializzaTesti()
    {
        foreach (TextMeshProUGUI TMP in elementiTMP)
        {
            // The font is changed only when one is assigned, but size and colour are always
            // applied.
            if (fontAssetTMP)
                TMP.font = fontAssetTMP;
            TMP.fontSize = dimensioneFont;
            TMP.color = coloreTesto;
        }

    }

    private void AggiornaConteggi()
    {
        contEsattiTMP.text = conteggioEsatti.ToString();
        contErratiTMP.text = conteggioErrati.ToString();
    }

    private void ControllaAssetUtente()
    {
        RimpiazzaConAssetUtente(ref faccinaSi, nomeImmagineSi);
        RimpiazzaConAssetUtente(ref faccinaNo, nomeImmagineNo);
    }

    private void RimpiazzaConAssetUtente(ref Sprite daRimpiazzare, string nomeFileInRinforzo)
    {
        byte[] caricaFile;
        try
        {
            //carica il file scelto
            caricaFile = File.ReadAllBytes(Path.Combine(pathRinforzo, nomeFileInRinforzo));
        }
        catch (FileNotFoundException)
        {
            // Se non c'è il file facoltativo lo salto
            return;
        }

        // The 2x2 size is temporary, because LoadImage resizes the texture to the decoded PNG or
        // JPG.
        Texture2D texture = new Texture2D(2, 2);//carica il file scelto

        bool risultato = texture.LoadImage(caricaFile);

        //Controllo se riesce a creare la texture del file scelto
        if (risultato == false)
        {
            // If decoding fails, the sprite set in the inspector stays in use.
            return;
        }

        // Using the width as pixels per unit makes the sprite one unit wide. For example, a
        // 200x100 image gives a sprite 1 unit wide and 0.5 units tall, pivoted at its centre.
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), texture.width);

        // Because the parameter is passed by ref, this replaces the serialized field itself,
        // either faccinaSi or faccinaNo.
        daRimpiazzare = sprite;
    }

    #region GETTER E SETTER PUBBLICI
    public int GetConteggioEsatti()
    {
        return conteggioEsatti;
    }

    public int GetConteggioErrati()
    {
        return conteggioErrati;
    }

    /// <summary>
    /// These setters, used for instance to restore a saved score, refresh the labels at once and
    /// accept any value, including negative ones.
    /// </summary>
    public void SetConteggioEsatti(int EsattiTmp)
    {
        conteggioEsatti = EsattiTmp;
        AggiornaConteggi();
    }

    public void SetConteggioErrati(int ErratiTmp)
    {
        conteggioErrati = ErratiTmp;
        AggiornaConteggi();
    }
    #endregion
}
