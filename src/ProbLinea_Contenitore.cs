/*
 * Drop-target cell for drag and drop. Each cell tracks the first ProbLinea_Contenuto among its
 * children as its content and colours its Image as empty or full. Every cell listens to the
 * content's static start-drag and end-drag events to turn raycasting of its own content off during
 * any drag and back on afterwards. On a drop, the cell type decides whether contents are swapped,
 * the dragged item is received, or the drop is ignored. Each move is first sent up the hierarchy
 * as a RichiestaRilascio through OnSimpleDragAndDropEvent, so an ancestor can clear permesso to
 * veto it, and DropCompletato follows once no item is being dragged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ProbLinea_Contenitore : MonoBehaviour, IDropHandler
{
    /// <summary>
    /// Inverti swaps with an Inverti source and otherwise receives the item. RiceviSolamente only
    /// receives. TrascinaSolamente, like any other value, ignores drops onto it.
    /// </summary>
    public enum TipoCella
    {
        Inverti,           // quando drop avveniene cambiano entrambi le posizioni
        RiceviSolamente,   // quando drop avviene viene sostituito il contenuto di ricezione
        TrascinaSolamente  // i contenuti sono drag ma non drop
    }

    public enum TipoEventoDeD
    {
        RichiestaRilascio,
        DropCompletato,
        ItemAggiuntoManualmente,
        ChiamataOggettoDaDistruggere
    }

    /// <summary>
    /// Passed by reference through SendMessageUpwards, so a receiver that sets permesso to false
    /// during a RichiestaRilascio changes the result the sender reads back.
    /// </summary>
    public class DescrizioneAlDrop
    {
        public TipoEventoDeD tipoEventoDD;
        public ProbLinea_Contenitore contenitoreSorgente;
        public ProbLinea_Contenitore contenitoreDestinazione;
        public ProbLinea_Contenuto contenuto;
        public bool permesso;
    }

    public TipoCella tipoCella;

    public Color coloreContenitoreVuoto;
    public Color coloreContenitorePieno;
    /// <summary>
    /// Checked in PosizionaItem on the item's source cell. When it is set, a clone is placed and
    /// the original stays in the source.
    /// </summary>
    public bool clonaContenuto;

    // ---------------- scripts --------------
    ProbLinea_Contenuto mioContenuto;

    // ---------------------------------------

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so disabled or destroyed cells stop getting
        // drag callbacks.
        ProbLinea_Contenuto.OnStartDragContenuto += OnStartDragOgniContenuto;
        ProbLinea_Contenuto.OnEndDragContenuto += OnEndDragOgniContenuto;

        AggiornaMioContenuto();
        AggiornaSfondoContenitore();
    }

    void OnDisable()
    {
        ProbLinea_Contenuto.OnStartDragContenuto -= OnStartDragOgniContenuto;
        ProbLinea_Contenuto.OnEndDragContenuto -= OnEndDragOgniContenuto;

        // Stops pending NotificaDragEnd coroutines, so a cell disabled mid-drag never sends their
        // DropCompletato.
        StopAllCoroutines();
    }
    void OnStartDragOgniContenuto(ProbLinea_Contenuto contenutoLoc)
    {
        AggiornaMioContenuto();

        if (mioContenuto != null)
        {
            mioContenuto.ImpostaRaycast(false);

            // Hiding the drag icon when the item comes from a RiceviSolamente cell makes OnDrop
            // ignore the drop, since OnDrop requires the icon to be active.
            if (mioContenuto == contenutoLoc)
            {
                switch (tipoCella)
                {
                    case TipoCella.RiceviSolamente:
                        ProbLinea_Contenuto.iconaElementoTrascinato.SetActive(false);
                        break;

                    default:
                        break;
                }
            }
        }

    }

    /// <summary>
    /// Every cell re-reads its content after any drag ends, because a drop may have moved items in
    /// or out. It then re-enables raycasting and recolours.
    /// </summary>
    void OnEndDragOgniContenuto(ProbLinea_Contenuto contenutoLoc)
    {
        AggiornaMioContenuto();

        if (mioContenuto != null)
        {
            mioContenuto.ImpostaRaycast(true);
        }

        AggiornaSfondoContenitore();
    }

    /// <summary>
    /// Acts only while a drag icon exists. A real move also needs an active icon, a dragged item
    /// and a source other than this cell. Dropping back on the source only runs the cleanup and
    /// refresh below.
    /// </summary>
    public void OnDrop(PointerEventData data)
    {
        if (ProbLinea_Contenuto.iconaElementoTrascinato != null)
        {
            ProbLinea_Contenuto contenutoTrascinato = ProbLinea_Contenuto.contenutoTrascinato;
            ProbLinea_Contenitore contenitoreTrascinato = ProbLinea_Contenuto.contenitoreSorgente;

            if (ProbLinea_Contenuto.iconaElementoTrascinato.activeSelf &&
                contenutoTrascinato != null &&
                contenitoreTrascinato != this)
            {
                DescrizioneAlDrop desc = new DescrizioneAlDrop();

                switch (tipoCella)
                {
                    case TipoCella.Inverti:

                        AggiornaMioContenuto();

                        // When both cells are Inverti, the dragged item must be allowed in here,
                        // and then this cell's item must be allowed back to the source. If only
                        // the first request passes, the dragged item replaces this cell's item,
                        // which is destroyed.
                        if (contenitoreTrascinato.tipoCella == TipoCella.Inverti)  //se radice di detect effettua lo swapping 
                        {
                            //crea la richiesta di rilascio del contenuto
                            desc.contenuto = contenutoTrascinato;
                            desc.contenitoreSorgente = contenitoreTrascinato;
                            desc.contenitoreDestinazione = this;

                            InviaRichiesta(desc);

                            // StartCoroutine runs NotificaDragEnd up to its first yield. Because
                            // contenutoTrascinato is still set during the drop, DropCompletato is
                            // sent only after the drag ends, which is after the placement below.
                            StartCoroutine(NotificaDragEnd(desc));

                            if (desc.permesso)  // permissione come da richiesta
                            {
                                if (mioContenuto != null)
                                {
                                    //crea la richiesta di rilascio del contenuto
                                    DescrizioneAlDrop descAlDrop = new DescrizioneAlDrop();
                                    descAlDrop.contenuto = mioContenuto;
                                    descAlDrop.contenitoreSorgente = this;
                                    descAlDrop.contenitoreDestinazione = contenitoreTrascinato;

                                    InviaRichiesta(descAlDrop);

                                    StartCoroutine(NotificaDragEnd(descAlDrop));

                                    if (descAlDrop.permesso)
                                    {
                                        // The swap reparents both items directly, with no clone
                                        // even if a cell has clonaContenuto set.
                                        InvertiContenuti(contenitoreTrascinato, this);
                                    }
                                    else
                                    {
                                        PosizionaItem(contenutoTrascinato);
                                    }
                                }
                                else
                                {
                                    PosizionaItem(contenutoTrascinato);
                                }

                            }
                        }
                        else
                        {
                            //crea la richiesta di rilascio del contenuto
                            desc.contenuto = contenutoTrascinato;
                            desc.contenitoreSorgente = contenitoreTrascinato;
                            desc.contenitoreDestinazione = this;

                            InviaRichiesta(desc);

                            StartCoroutine(NotificaDragEnd(desc));

                            // With a non-Inverti source the item only arrives. PosizionaItem
                            // destroys this cell's current item instead of returning it.
                            if (desc.permesso)
                            {
                                PosizionaItem(contenutoTrascinato);
                            }
                        }
                        break;

                    case TipoCella.RiceviSolamente:
                        //crea la richiesta di rilascio del contenuto
                        desc.contenuto = contenutoTrascinato;
                        desc.contenitoreSorgente = contenitoreTrascinato;
                        desc.contenitoreDestinazione = this;

                        InviaRichiesta(desc);

                        StartCoroutine(NotificaDragEnd(desc));

                        if (desc.permesso)
                        {
                            PosizionaItem(contenutoTrascinato);
                        }
                        break;

                    default:
                        break;
                }
            }

            // Destroys the dragged item if, after the drop, neither it nor any ancestor has a
            // ProbLinea_Contenitore.
            if (contenutoTrascinato != null && contenutoTrascinato.GetComponentInParent<ProbLinea_Contenitore>() == null)
            {
                Destroy(contenutoTrascinato.gameObject);
            }

            //aggiorna i contenitori
            AggiornaMioContenuto();
            AggiornaSfondoContenitore();
            contenitoreTrascinato.AggiornaMioContenuto();
            contenitoreTrascinato.AggiornaSfondoContenitore();
        }
    }

    /// <summary>
    /// Places an item here. The current item is announced as ChiamataOggettoDaDistruggere and
    /// destroyed. The item, or a clone when its cell has clonaContenuto set, is then moved to this
    /// cell's local origin with raycasts on, and ItemAggiuntoManualmente is sent. A null item only
    /// recolours the cell.
    /// </summary>
    public void PosizionaItem(ProbLinea_Contenuto contenutoLoc)
    {
        if (contenutoLoc != null)
        {
            DistruggiContenuto();

            mioContenuto = null;

            ProbLinea_Contenitore cont = contenutoLoc.GetComponentInParent<ProbLinea_Contenitore>();

            if (cont != null && cont.clonaContenuto)
            {
                string tempName = contenutoLoc.name;

                contenutoLoc = Instantiate(contenutoLoc);

                // Instantiate appends "(Clone)" to the copy's name, so the original name is put
                // back.
                contenutoLoc.name = tempName;
            }

            contenutoLoc.transform.SetParent(transform, false);
            contenutoLoc.transform.localPosition = Vector3.zero;
            contenutoLoc.ImpostaRaycast(true);

            mioContenuto = contenutoLoc;


            //notifica a parent l'aggiunta di contenuto
            DescrizioneAlDrop desc = new DescrizioneAlDrop();
            desc.tipoEventoDD = TipoEventoDeD.ItemAggiuntoManualmente;
            desc.contenuto = mioContenuto;
            desc.contenitoreSorgente = this;
            desc.contenitoreDestinazione = this;

            InviaNotifica(desc);
        }

        AggiornaSfondoContenitore();
    }

    /// <summary>
    /// Ancestors are told with ChiamataOggettoDaDistruggere before Destroy is called, so they can
    /// still inspect the item. The cell is then left empty and recoloured.
    /// </summary>
    void DistruggiContenuto()
    {
        AggiornaMioContenuto();

        if (mioContenuto != null)
        {
            DescrizioneAlDrop desc = new DescrizioneAlDrop();
            desc.tipoEventoDD = TipoEventoDeD.ChiamataOggettoDaDistruggere;
            desc.contenuto = mioContenuto;
            desc.contenitoreSorgente = this;
            desc.contenitoreDestinazione = this;

            InviaNotifica(desc);

            if (mioContenuto != null)
            {
                Destroy(mioContenuto.gameObject);
            }
        }

        mioContenuto = null;

        AggiornaSfondoContenitore();
    }

    /// <summary>
    /// SendMessageUpwards calls OnSimpleDragAndDropEvent on every component of this object and of
    /// each ancestor that defines it. DontRequireReceiver avoids an error when none does.
    /// </summary>
    void InviaNotifica(DescrizioneAlDrop descrizione)
    {
        if (descrizione != null)
        {
            // notifica a tutti i parents
            gameObject.SendMessageUpwards("OnSimpleDragAndDropEvent", descrizione, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// permesso starts true, so the move is allowed unless a receiver clears it during the
    /// synchronous message. A null description yields false.
    /// </summary>
    bool InviaRichiesta(DescrizioneAlDrop descrizione)
    {
        bool result = false;

        if (descrizione != null)
        {
            descrizione.tipoEventoDD = TipoEventoDeD.RichiestaRilascio;
            descrizione.permesso = true;

            InviaNotifica(descrizione);

            result = descrizione.permesso;
        }

        return result;
    }

    /// <summary>
    /// Waits at each frame end until no item is being dragged. It then resends the same description
    /// as DropCompletato, keeping its permesso result.
    /// </summary>
    IEnumerator NotificaDragEnd(DescrizioneAlDrop desc)
    {
        while (ProbLinea_Contenuto.contenutoTrascinato != null)
        {
            yield return new WaitForEndOfFrame();
        }

        desc.tipoEventoDD = TipoEventoDeD.DropCompletato;
        InviaNotifica(desc);
    }



    /// <summary>
    /// Colours from mioContenuto as last cached, so callers refresh it with AggiornaMioContenuto
    /// first whenever children may have changed.
    /// </summary>
    public void AggiornaSfondoContenitore()
    {
        // cambia sfondo a seconda se c'è contenuto o no
        Image mioImm = GetComponent<Image>();

        if (mioImm != null)
        {
            if (mioContenuto != null)
            {
                mioImm.color = coloreContenitorePieno;
            }
            else
            {
                mioImm.color = coloreContenitoreVuoto;
            }
        }
    }

    /// <summary>
    /// Caches the first ProbLinea_Contenuto on this object or its active descendants, or null.
    /// Items move by reparenting, so the methods here call this before reading mioContenuto.
    /// </summary>
    public void AggiornaMioContenuto()
    {
        mioContenuto = GetComponentInChildren<ProbLinea_Contenuto>();
    }

    public ProbLinea_Contenuto GetItem()
    {
        return mioContenuto;
    }

    /// <summary>
    /// Ancestors get ItemAggiuntoManualmente from PosizionaItem and again here. When a clone was
    /// placed, this second event names the passed original.
    /// </summary>
    public void AddItem(ProbLinea_Contenuto nuovoContenuto)
    {
        if (nuovoContenuto != null)
        {
            PosizionaItem(nuovoContenuto);

            //notifica a parent l'aggiunta di contenuto
            DescrizioneAlDrop desc = new DescrizioneAlDrop();
            desc.tipoEventoDD = TipoEventoDeD.ItemAggiuntoManualmente;
            desc.contenuto = nuovoContenuto;
            desc.contenitoreSorgente = this;
            desc.contenitoreDestinazione = this;

            InviaNotifica(desc);
        }

    }

    public void RimuoviContenuto()
    {
        DistruggiContenuto();
    }

    /// <summary>
    /// Uses each cell's cached GetItem value, so both caches must be current. Either cell may be
    /// empty, which turns the swap into a plain move. No request or notification is sent.
    /// </summary>
    public void InvertiContenuti(ProbLinea_Contenitore primoContenitore, ProbLinea_Contenitore secondoContenitore)
    {
        if (primoContenitore != null && secondoContenitore != null)
        {
            ProbLinea_Contenuto primoContenuto = primoContenitore.GetItem();
            ProbLinea_Contenuto secondoContenuto = secondoContenitore.GetItem();

            if (primoContenuto != null)  // appartiene a primo
            {
                primoContenuto.transform.SetParent(secondoContenitore.transform, false);
                primoContenuto.transform.localPosition = Vector3.zero;
                primoContenuto.ImpostaRaycast(true);
            }

            if (secondoContenuto != null)  // appartiene a secondo
            {
                secondoContenuto.transform.SetParent(primoContenitore.transform, false);
                secondoContenuto.transform.localPosition = Vector3.zero;
                secondoContenuto.ImpostaRaycast(true);
            }

            //aggiorna i contenitori
            primoContenitore.AggiornaMioContenuto();
            secondoContenitore.AggiornaMioContenuto();
            primoContenitore.AggiornaSfondoContenitore();
            secondoContenitore.AggiornaSfondoContenitore();
        }
    }

}
