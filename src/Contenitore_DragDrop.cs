using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The Image is the background that AggiornaSfondo tints, and it is the raycast target that lets
/// OnDrop receive the pointer.
/// </summary>
[RequireComponent(typeof(Image))]
public class Contenitore_DragDrop : MonoBehaviour, IDropHandler
{

    /*-------------------------------------------------------------------------
    Questo oggetto può generare eventi personalizzati che vengono inviati al suo
    GameObject parent. Questi sono gli eventi disponibili:
    void MessaggiDragNDrop( DescrittoreEvDrop)
    ---------------------------------------------------------------------------*/

    [SerializeField] private GestoreDragDrop mioGestoreDragDrop;

    [Header("Metodo di funzionamento della cella")]
    public TipoCella mioTipoCella;

    [Header("false il contenuto viene spostato - true viene clonato ")]
    public bool clonaSorgente = false;

    [Header("Colori applicati allo sprite delle celle")]
    public Color coloreCellaVuota = Color.white;
    public Color coloreCellePiene = Color.white;

    //----------------------------------------------------------------------
    /// <summary>
    /// Oggetto personalizzato da inviare nella chiamata SendMessageUpwards
    /// </summary>
    public class DescrittoreEvDrop
    {
        public TipoEventi tipoEvento;
        public Contenitore_DragDrop contenitoreSorgente;
        public Contenitore_DragDrop contenitoreDestinazione;
        public Contenuto_DragDrop contenutoSpostato;
        public bool PermettiDrop;
    }


    /// <summary>
    /// Every enabled cell subscribes to the static drag events, so each one reacts to every drag in
    /// the scene. The content is read first so the background matches the children present on
    /// enable.
    /// </summary>
    private void OnEnable()
    {
        Contenuto_DragDrop.EventoAvvioDrag += AvvioDrag;
        Contenuto_DragDrop.EventoTermineDrag += TerminaDrag;

        AggiornaMioContenuto();
        AggiornaSfondo();
    }

    /// <summary>
    /// Unsubscribing keeps the static events from calling a disabled cell. Stopping coroutines
    /// cancels any pending DropCompletato notification from this cell.
    /// </summary>
    private void OnDisable()
    {
        Contenuto_DragDrop.EventoAvvioDrag -= AvvioDrag;
        Contenuto_DragDrop.EventoTermineDrag -= TerminaDrag;
        StopAllCoroutines();
    }

    /// <summary>
    /// Runs on every enabled cell at the start of any drag. Blocks stop taking raycasts so the drop
    /// reaches the cell's own Image and not a block inside it.
    /// </summary>
    private void AvvioDrag(Contenuto_DragDrop contenutoDaSpostare)
    {
        AggiornaMioContenuto();

        if(contenutoCellaCorrente!=null)
        {
            contenutoCellaCorrente.ImpostaRaycast(false);

            // Hiding the icon when a block leaves a SoloDrop cell makes OnDrop see activeSelf
            // false, so no drop request is ever sent for it.
            if (contenutoCellaCorrente == contenutoDaSpostare)
            {
                switch (mioTipoCella)
                {
                    case TipoCella.SoloDrop:
                        Contenuto_DragDrop.oggDrag.SetActive(false);
                        break;
                }

            }

        }
    }

    /// <summary>
    /// Blocks take raycasts again so they can be picked up for the next drag.
    /// </summary>
    private void TerminaDrag(Contenuto_DragDrop contenutoSpostato)
    {
        AggiornaMioContenuto();

        if (contenutoCellaCorrente != null)
        {
            contenutoCellaCorrente.ImpostaRaycast(true);
        }
            AggiornaSfondo();
    }

    /// <summary>
    /// Unity's event system delivers the drop before the drag ends, so the static drag fields are
    /// still set here. Dropping a block back on its own cell sends no request and only refreshes
    /// both cells.
    /// </summary>
    public void OnDrop(PointerEventData data)
    {
        //controllo se c'è un oggetto da trascinare attivo (da sorgente contenitore)
        if (Contenuto_DragDrop.oggDrag != null)
        {
            //recupero il contenuto che stiamo muovendo
            Contenuto_DragDrop contenutoSpostato = Contenuto_DragDrop.contenutoCheDragga;

            //recupero il contenitore provenienza dell'elemento spostato
            Contenitore_DragDrop localContenitoreSorgente = Contenuto_DragDrop.contenitoreSorgente;

            //controllo se l'oggetto può ancora dare informazioni (altrimenti è già stato distrutto)
            bool IconaDaDragNDropAttiva = Contenuto_DragDrop.oggDrag.activeSelf;

            //controllo se non è il suo contenitore padre altrimenti lascio spazio di errore
            if (IconaDaDragNDropAttiva && contenutoSpostato != null && localContenitoreSorgente != this)
            {

                //oggetto da passare come argomento alla SendMessageUpwards
                DescrittoreEvDrop eventoPerCoordinatore = new DescrittoreEvDrop();


                // Drops onto SoloDrag or Disabilitata cells fall to default and are ignored.
                switch (mioTipoCella)
                {
                    case TipoCella.InvertiPosizione:
                        // The cached content must be current before choosing between a swap and a
                        // plain move.
                        AggiornaMioContenuto();
                        switch (localContenitoreSorgente.mioTipoCella)
                        {
                            // A swap needs two accepted requests: one for the dragged block coming
                            // here, and one for this cell's block going to the source. Each
                            // request that reaches AccettaDrop also sends its own Esatto or
                            // Errato, so a swap can report twice.
                            case TipoCella.InvertiPosizione:

                        //invio richesta di drop tra InvertiPosizione e InvertiPosizione
                        eventoPerCoordinatore.contenutoSpostato = contenutoSpostato;
                                eventoPerCoordinatore.contenitoreSorgente = localContenitoreSorgente;
                                eventoPerCoordinatore.contenitoreDestinazione = this;

                                // InviaRichiesta sets PermettiDrop synchronously. The coroutine
                                // later resends the same descriptor as DropCompletato once the
                                // drag has ended.
                                InviaRichiesta(eventoPerCoordinatore);
                                StartCoroutine(NotificaTermineDrag(eventoPerCoordinatore));

                                //controllo se il coordinatore ha accettato il drop di InvertiPosizione e InvertiPosizione
                                if (eventoPerCoordinatore.PermettiDrop)
                                {
                            //scambio gli elementi se sono entrambi di tipo InvertiPosizione
                            if (contenutoCellaCorrente != null)
                                    {
                                        //faccio una seconda richiesta per chiedere se il drop del secondo elemento va bene
                                        DescrittoreEvDrop eventoPerCoordinatore2 = new DescrittoreEvDrop();

                                        // This second request reverses the roles: this cell is the
                                        // source and the dragged block's cell is the destination.
                                        eventoPerCoordinatore2.contenutoSpostato = contenutoCellaCorrente;
                                        eventoPerCoordinatore2.contenitoreSorgente = this;
                                        eventoPerCoordinatore2.contenitoreDestinazione = localContenitoreSorgente;

                                        InviaRichiesta(eventoPerCoordinatore2);
                                        StartCoroutine(NotificaTermineDrag(eventoPerCoordinatore2));

                                if (eventoPerCoordinatore2.PermettiDrop)
                                {
                                    // InvertiContenuti only re-parents the two blocks; it neither
                                    // clones nor destroys them.
                                    InvertiContenuti(localContenitoreSorgente, this);
                                }
                                else
                                {
                                    //ri posiziona il contenuto spostato nel contenitore prevenienza
                                    contenutoSpostato.transform.localPosition = Vector3.zero;
                                }
                            }
                                    else
                                    {
                                //sposto pezzo sul contenitore vuoto
                                SistemaContenuto(contenutoSpostato);
                            }
                                }


                                break;
                            // The source is not InvertiPosizione. An accepted block replaces
                            // whatever this cell holds, and a refused one stays where it was.
                            default:

                        //x richiesta di drop tra InvertiPosizione e non InvertiPosizione
                        eventoPerCoordinatore.contenutoSpostato = contenutoSpostato;
                                eventoPerCoordinatore.contenitoreSorgente = localContenitoreSorgente;
                                eventoPerCoordinatore.contenitoreDestinazione = this;

                                InviaRichiesta(eventoPerCoordinatore);
                                StartCoroutine(NotificaTermineDrag(eventoPerCoordinatore));

                                if (eventoPerCoordinatore.PermettiDrop)
                                {
                                    SistemaContenuto(contenutoSpostato);
                                }

                                break;
                        }
                        break;
                    // Any source type is accepted here, subject to the coordinator's decision.
                    case TipoCella.SoloDrop:
                //richiesta di drop tra Solo Drop e Solo Drag
                eventoPerCoordinatore.contenutoSpostato = contenutoSpostato;
                        eventoPerCoordinatore.contenitoreSorgente = localContenitoreSorgente;
                        eventoPerCoordinatore.contenitoreDestinazione = this;

                        InviaRichiesta(eventoPerCoordinatore);
                        StartCoroutine(NotificaTermineDrag(eventoPerCoordinatore));

                        if (eventoPerCoordinatore.PermettiDrop)
                        {
                            SistemaContenuto(contenutoSpostato);
                        }
                        break;
                    default:
                        break;

                }

            }

            //elimina il oggeto da trascinare se dalla sorgente non è stato assegnato
            if (contenutoSpostato != null && contenutoSpostato.GetComponentInParent<Contenitore_DragDrop>() == null)
            {
                // Destroy takes effect at the end of the frame, so the refreshes below still run
                // against the current hierarchy.
                Destroy(contenutoSpostato.gameObject);
            }

            //aggiorna i contenuti dei due oggetti
            AggiornaMioContenuto();
            AggiornaSfondo();

            // The source also changed children after a move or swap, so its cache and colour are
            // refreshed as well.
            localContenitoreSorgente.AggiornaMioContenuto();
            localContenitoreSorgente.AggiornaSfondo();
        }
    }

    ///<summary>
    ///Funzione per spostare il contenuto nella cella di destinazione
    ///</summary>
    private void SistemaContenuto(Contenuto_DragDrop contenutoDaSistemare)
    {
        //controllo se il nuovo gameobject che stiamo piazzando non è nullo
        if (contenutoDaSistemare != null)
        {
            //se già presente distrugge il vecchio contenuto nella cella
            EliminaContenuto();

            //inizializza il contenuto nella cella
            contenutoCellaCorrente = null;

            // The block is still a child of its source here, so this reads the source cell's
            // clonaSorgente.
            Contenitore_DragDrop contenitore = contenutoDaSistemare.GetComponentInParent<Contenitore_DragDrop>();

            //se il contenitore di provenienza è impostato per clonare il contenuto
            if (contenitore != null && (contenitore.clonaSorgente == true))
            {
                //Modifica del nome del nuovo elemento clonato
                string nomePreClonaggio = contenutoDaSistemare.name;
                // Instantiate adds a "(Clone)" suffix to the name; restoring the name keeps
                // name-based comparisons matching the original.
                contenutoDaSistemare = Instantiate(contenutoDaSistemare);

                //assegna il vecchio nome al nuovo oggetto clonato
                contenutoDaSistemare.name = nomePreClonaggio;
            }

            //posiziona il contenuto nella cella come figlio e ne azera la posizione
            //in base al contenitore destinazione
            contenutoDaSistemare.transform.SetParent(transform, false);
            // With worldPositionStays false the block keeps its local values, and zeroing the
            // position centres it in the cell.
            contenutoDaSistemare.transform.localPosition = Vector3.zero;

            //impostazione raycast - evita interferenze tra i blocchi figlio e il contenitore
            contenutoDaSistemare.ImpostaRaycast(true);

            contenutoCellaCorrente = contenutoDaSistemare;

        }

        //aggiorna lo sfondo del contenitore destinazione
        AggiornaSfondo();
    }

    /// <summary>
    /// Holds the value from the last AggiornaMioContenuto call. Other methods read it without
    /// re-querying the children.
    /// </summary>
    private Contenuto_DragDrop contenutoCellaCorrente;

    ///<summary>
    ///Funzione per eliminare il contenuto correntemente nella cella
    ///</summary>
    private void EliminaContenuto()
    {
        //aggiorno il contenuto attualmente presente nella cella
        AggiornaMioContenuto();

        //controlla se non è nullo
        if (contenutoCellaCorrente != null)
        {
            //preparo l'evento da segnalare per segnalare la distruzione
            DescrittoreEvDrop messaggio = new DescrittoreEvDrop();

            // The notice goes out before Destroy so receivers can still read the block.
            messaggio.tipoEvento = TipoEventi.OggettoQuasiDistrutto;
            messaggio.contenutoSpostato = contenutoCellaCorrente;
            messaggio.contenitoreSorgente = this;
            messaggio.contenitoreDestinazione = this;

            InviaNotifica(messaggio);

            //distrugge gameObject nel contenitore solo se ancora presente
            if (contenutoCellaCorrente != null)
            {
                // Destroy is deferred to the end of the frame, so GetComponentInChildren would
                // still find the block. This is why the field is cleared explicitly below.
                Destroy(contenutoCellaCorrente.gameObject);
            }

                
        }
        contenutoCellaCorrente = null;
        AggiornaSfondo();
    }

    ///<summary>
    ///Funzione per inviare una notifica al GameObject parent
    ///</summary>
    private void InviaNotifica(DescrittoreEvDrop descrizione)
    {
        //controllo che l'evento non sia nullo, altrimenti dopo errore
        if (descrizione != null)
        {
            //invio notifica all'elemento contenitore di terzo livello (colonna esercizio)
            this.gameObject.SendMessageUpwards("MessaggiDragNDrop", descrizione, SendMessageOptions.DontRequireReceiver);
        }

    }

    ///<summary>
    ///Funzione per richiedere l'accettazione del Drop al GestoreDragDrop
    ///</summary>
    private bool InviaRichiesta(DescrittoreEvDrop descrizione)
    {
        // A null descriptor returns false and sends nothing.
        bool accetta = false;
        if (descrizione != null)
        {
            descrizione.tipoEvento = TipoEventi.DropRichiesto;
            // mioGestoreDragDrop must be assigned in the inspector; every drop request reads it.
            switch (mioGestoreDragDrop.tipoConfronto)
            {
                case GestoreDragDrop.TipoConfronto.ConfrontaContenitori:
                    // Accepted only when both cell GameObjects have the same name, e.g. source "A"
                    // and destination "A".
                    descrizione.PermettiDrop = mioGestoreDragDrop.AccettaDrop(descrizione.contenitoreSorgente.name, descrizione.contenitoreDestinazione.name);

                    break;
                case GestoreDragDrop.TipoConfronto.ConfrontaContenuto:
                    descrizione.PermettiDrop = mioGestoreDragDrop.AccettaDrop(descrizione.contenitoreSorgente.contenutoCellaCorrente.name, descrizione.contenitoreDestinazione.contenutoCellaCorrente.name);

                    break;
                case GestoreDragDrop.TipoConfronto.ConfrontaTag:
                    descrizione.PermettiDrop = mioGestoreDragDrop.AccettaDrop(descrizione.contenitoreSorgente.contenutoCellaCorrente.tag, descrizione.contenitoreDestinazione.contenutoCellaCorrente.tag);
                    break;
                // AccettaSempre skips AccettaDrop, so no Esatto or Errato is sent for these drops.
                case GestoreDragDrop.TipoConfronto.AccettaSempre:
                descrizione.PermettiDrop = true;
                    break;
            }

            // DropRichiesto goes out after PermettiDrop is set, so receivers see the decision.
            InviaNotifica(descrizione);
            accetta = descrizione.PermettiDrop;

        }
        return accetta;
    }

    ///<summary>
    ///Funzione per inviare il messaggio al contenitore o al coordinatore "Spostato" in caso di DropCompletato 
    ///</summary>
    private System.Collections.IEnumerator NotificaTermineDrag(DescrittoreEvDrop descrizione)
    {

        // The loop waits until Ripristina clears contenutoCheDragga. DropCompletato therefore
        // arrives after the icon is gone and every cell has handled TerminaDrag.
        while (Contenuto_DragDrop.contenutoCheDragga != null)
        {
            yield return new WaitForEndOfFrame();
        }

        // The descriptor is the same object that was sent as DropRichiesto. Overwriting tipoEvento
        // changes it for anyone still holding the reference.
        descrizione.tipoEvento = TipoEventi.DropCompletato;
        InviaNotifica(descrizione);

    }

    ///<summary>
    ///Funzione per aggiornare lo sfondo del Contenitore
    ///</summary>
    public void AggiornaSfondo()
    {
        if (AggiornaColoriSfondo == true)
        {
            Image panel = GetComponent<Image>();

            if (panel != null)
            {
                // Uses the cached content, so AggiornaMioContenuto must run first for a correct
                // colour.
                panel.color = contenutoCellaCorrente != null ? coloreCellePiene : coloreCellaVuota;
            }
        }
    }

    ///<summary>
    ///Funzione per aggiornare lo stato del mio contenuto
    ///</summary>
    public void AggiornaMioContenuto()
    {
        //aggiorno il contenuto attualmente presente nella cella
        contenutoCellaCorrente = GetComponentInChildren<Contenuto_DragDrop>();

        //se contenitore disabilitato aggiorno il contenuto
        if (mioTipoCella == TipoCella.Disabilitata && contenutoCellaCorrente != null)
        {
            // This only sets the flag and never clears it, so a block that leaves a Disabilitata
            // cell stays undraggable unless AggiungiContenutoCella resets it.
            contenutoCellaCorrente.dragDisabilitato = true;
        }
    }

    private bool AggiornaColoriSfondo = true;

    ///<summary>
    ///Funzione per ottenere il contenuto attualmente presente nella cella
    ///</summary>
    public Contenuto_DragDrop GetContenutoCellaCorrente()
    {
        return contenutoCellaCorrente;
    }

    ///<summary>
    ///Funzione per aggiungere un contenuto nella cella corrente 
    ///</summary>
    public void AggiungiContenutoCella(Contenuto_DragDrop nuovoContenuto)
    {
        if (nuovoContenuto != null)
        {
            // The flag is cleared before placing; if this cell is Disabilitata, the next
            // AggiornaMioContenuto sets it again.
            nuovoContenuto.dragDisabilitato = false;

            // When the block's current cell clones, a copy is placed here, and the message below
            // refers to the passed block, not the copy.
            SistemaContenuto(nuovoContenuto);

            DescrittoreEvDrop messaggio = new DescrittoreEvDrop();

            messaggio.tipoEvento = TipoEventi.ContenutoAggiuntoAllaCella;
            messaggio.contenutoSpostato = nuovoContenuto;
            messaggio.contenitoreSorgente = this;
            messaggio.contenitoreDestinazione = this;

            InviaNotifica(messaggio);
        }

    }

    ///<summary>
    ///Funzione per  rimuovere il contenuto dalla cella corrente 
    ///</summary>
    public void RimuoviContenutoCella()
    {
        EliminaContenuto();

    }

    ///<summary>
    ///Funzione per invertire i contenuti di due celle indicate come parametri 
    ///</summary>
    public void InvertiContenuti(Contenitore_DragDrop primaCella, Contenitore_DragDrop secondaCella)
    {
        //controllo se entrambi le variabili hanno oggetto associato
        if (primaCella != null && secondaCella != null)
        {
            // Reads the cached contents, so both cells must have been refreshed first; AvvioDrag
            // does this for every enabled cell.
            Contenuto_DragDrop contenutoPrimo = primaCella.GetContenutoCellaCorrente();
            Contenuto_DragDrop contenutoSecondo = secondaCella.GetContenutoCellaCorrente();

            //inverto il primo se non è nullo
            if (contenutoPrimo != null)
            {
                // Both contents are read before any re-parenting, so moving the first cannot
                // change what is found as the second.
                contenutoPrimo.transform.SetParent(secondaCella.transform, false);
                contenutoPrimo.transform.localPosition = Vector3.zero;

                //impostazione raycast - evita interferenze tra i blocchi figlio e il contenitore
                contenutoPrimo.ImpostaRaycast(true);
            }

            //scambio il secondo
            if (contenutoSecondo != null)
            {
                contenutoSecondo.transform.SetParent(primaCella.transform, false);
                contenutoSecondo.transform.localPosition = Vector3.zero;

                //impostazione raycast - evita interferenze tra i blocchi figlio e il contenitore
                contenutoSecondo.ImpostaRaycast(true);
            }

            //aggiorno le informazioni nelle due celle
            primaCella.AggiornaMioContenuto();
            // The caches would otherwise still point at the swapped-out blocks.
            secondaCella.AggiornaMioContenuto();

            primaCella.AggiornaSfondo();
            secondaCella.AggiornaSfondo();
        }
    }
    /// <summary>
    /// Funzione per scrivere il testo nel contenitore corrente
    /// </summary>
    /// <param name="Testo"></param>
    public void ScriviTesto(string Testo)
    {
            // Requires a block in the cell as of the last refresh.
            contenutoCellaCorrente.ScriviTesto(Testo);

    }

    public string GetTesto()
    {
        return contenutoCellaCorrente.GetTesto();
    }

    /// <summary>
    /// Inseriamo immagine in contenuto corrente
    /// </summary>
    /// <param name="pathImmagine"></param>
    public void InserisciImmagine(string pathImmagine)
    {
        if (contenutoCellaCorrente != null)
        {

            contenutoCellaCorrente.InserisciImmagine(pathImmagine);
        }
    }

    //----------------------------------------------------------------------------
    public enum TipoCella
    {
        /// <summary>
        /// InvertiPosizione swaps with another InvertiPosizione cell. SoloDrop only receives drops,
        /// SoloDrag never receives them, and Disabilitata blocks cannot be dragged.
        /// </summary>
        InvertiPosizione,
        SoloDrop,
        SoloDrag,
        Disabilitata
    }

    //tipi di eventi per passaggio messaggi
    public enum TipoEventi
    {
        /// <summary>
        /// DropRichiesto carries the decision, and DropCompletato follows after the drag ends. The
        /// other two report blocks added to or about to be removed from a cell.
        /// </summary>
        DropRichiesto,
        DropCompletato,
        ContenutoAggiuntoAllaCella,
        OggettoQuasiDistrutto
    }

}
