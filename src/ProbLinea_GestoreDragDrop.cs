using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gestione contenitori e contenuti che si possono spostare
/// </summary>
public class ProbLinea_GestoreDragDrop : MonoBehaviour
{
    // Contenitori e contenuti

    private ProbLinea_Contenitore contenitoreLino;
    /// <summary>
    /// Each name below has a content token and two images; image 1 is its picture outside the
    /// active containers and image 2 its picture inside them.
    /// </summary>
    private ProbLinea_Contenuto contenutoLino;
    private Image imgLino1;
    private Image imgLino2;

    private ProbLinea_Contenitore contenitoreMarcella;
    private ProbLinea_Contenuto contenutoMarcella;
    private Image imgMarcella1;
    private Image imgMarcella2;

    private ProbLinea_Contenitore contenitorePinco;
    private ProbLinea_Contenuto contenutoPinco;
    private Image imgPinco1;
    private Image imgPinco2;

    // Dichiarazione Nuovo array

    ProbLinea_Contenitore[] contenitoriLinea = new ProbLinea_Contenitore[11];
    /// <summary>
    /// Last index of the numbered containers, so the array of 11 holds Contenitore0 to
    /// Contenitore10; raising this past 10 overflows the array.
    /// </summary>
    int Massimo = 10;

    /// <summary>
    /// Every GameObject.Find here throws on a missing or renamed object, so the scene must contain
    /// all these names, active, when Awake runs.
    /// </summary>
    private void Awake()
    {
        // Rintraccio i contenitori e i relativi contenuti originali/vuoti e le immagini relative a un cambiamento di colore

        contenitoreLino = GameObject.Find("ContenitoreLino").GetComponent<ProbLinea_Contenitore>();
        contenutoLino = GameObject.Find("ContenutoLino").GetComponent<ProbLinea_Contenuto>();
        imgLino1 = GameObject.Find("imgLino1").GetComponent<Image>();
        imgLino2 = GameObject.Find("imgLino2").GetComponent<Image>();

        contenitoreMarcella = GameObject.Find("ContenitoreMarcella").GetComponent<ProbLinea_Contenitore>();
        contenutoMarcella = GameObject.Find("ContenutoMarcella").GetComponent<ProbLinea_Contenuto>();
        imgMarcella1 = GameObject.Find("imgMarcella1").GetComponent<Image>();
        imgMarcella2 = GameObject.Find("imgMarcella2").GetComponent<Image>();

        contenitorePinco = GameObject.Find("ContenitorePinco").GetComponent<ProbLinea_Contenitore>();
        contenutoPinco = GameObject.Find("ContenutoPinco").GetComponent<ProbLinea_Contenuto>();
        imgPinco1 = GameObject.Find("imgPinco1").GetComponent<Image>();
        imgPinco2 = GameObject.Find("imgPinco2").GetComponent<Image>();

        // Rintraccio i contenitori e inserisco nell'array contenitore

        for (int rig = 0; rig <= Massimo; rig++)
        {
            // Rintraccio i contenitori scritti da Contenitore0 a ContenitoreN, ottengo ciascun contenitore e li carico in un array

            string CercaContenitore = "Contenitore" + rig.ToString().Trim();

            // The name is built from the index, for example 7 gives "Contenitore7"; the array slot
            // always matches the number in the name.
            contenitoriLinea[rig] = GameObject.Find(CercaContenitore).GetComponent<ProbLinea_Contenitore>();
        }
    }

    /// <summary>
    /// La routine viene invocata quando l'utente rilascia un oggetto
    /// </summary>
    /// <param name="descrizione"></param>
    private void OnSimpleDragAndDropEvent(ProbLinea_Contenitore.DescrizioneAlDrop descrizione)
    {
        // Event types other than the two below are ignored.
        switch (descrizione.tipoEventoDD)
        {
            // Containers are compared by name, so two containers sharing a name count as the same
            // one.
            case ProbLinea_Contenitore.TipoEventoDeD.DropCompletato:
                // L'utente rilascia il contenuto

                // Verifico se è permesso il drop

                if (descrizione.permesso == false)
                    break;

                // Verifico se è stato rilasciato in uno dei contenitori attivi

                if ((descrizione.contenitoreDestinazione.name == contenitoreLino.name) ||
                    (descrizione.contenitoreDestinazione.name == contenitoreMarcella.name) ||
                    (descrizione.contenitoreDestinazione.name == contenitorePinco.name))
                {

                    //Controllo il nome del contenuto per cambiarne il colore

                    switch (descrizione.contenuto.name)
                    {
                        // The token takes its second picture when it lands in any of the three
                        // active containers, not only in its own.
                        case "ContenutoLino":
                            contenutoLino.ImpostaImmagine(imgLino2.sprite);
                            break;

                        case "ContenutoMarcella":
                            contenutoMarcella.ImpostaImmagine(imgMarcella2.sprite);
                            break;

                        case "ContenutoPinco":
                            contenutoPinco.ImpostaImmagine(imgPinco2.sprite);
                            break;
                    }
                }
                else
                {
                    //Controllo il nome del contenuto per cambiarne il colore

                    switch (descrizione.contenuto.name)
                    {
                        // A drop anywhere else puts the token back on its first picture.
                        case "ContenutoLino":
                            contenutoLino.ImpostaImmagine(imgLino1.sprite);
                            break;

                        case "ContenutoMarcella":
                            contenutoMarcella.ImpostaImmagine(imgMarcella1.sprite);
                            break;

                        case "ContenutoPinco":
                            contenutoPinco.ImpostaImmagine(imgPinco1.sprite);
                            break;
                    }
                }

                break;

            // Each check is independent, so only the token matching the destination container
            // changes picture.
            case ProbLinea_Contenitore.TipoEventoDeD.ItemAggiuntoManualmente:
                // Mi basta colorare il contenuto sulla base del contenitore destinazione

                if (descrizione.contenitoreDestinazione.name == contenitoreLino.name)
                    contenutoLino.ImpostaImmagine(imgLino2.sprite);

                // This sets Marcella's token from the destination alone, without looking at which
                // token was added.
                if (descrizione.contenitoreDestinazione.name == contenitoreMarcella.name)
                    contenutoMarcella.ImpostaImmagine(imgMarcella2.sprite);

                if (descrizione.contenitoreDestinazione.name == contenitorePinco.name)
                    contenutoPinco.ImpostaImmagine(imgPinco2.sprite);

                break;
        }
    }

    /// <summary>
    /// Aggiunge un contenuto in un contenitore libero
    /// </summary>
    /// <param name="contenutoLoc">Contenuto</param>
    public void AggiungiContenutoInContenitoreVuoto(ProbLinea_Contenuto contenutoLoc)
    {
        // Children are visited in hierarchy order, so the first empty container in that order is
        // filled.
        foreach (ProbLinea_Contenitore cnt in transform.GetComponentsInChildren<ProbLinea_Contenitore>())
        {
            if (cnt == null)
                continue;

            // Only a copy of the given token is added; the original stays where it is. If every
            // container is occupied, nothing happens.
            if (cnt.GetItem() == null)
            {
                // E' libero

                cnt.AddItem(Instantiate(contenutoLoc.gameObject).GetComponent<ProbLinea_Contenuto>());

                // Aggiunto

                break;
            }
        }
    }

    /// <summary>
    /// Rimuove un contenuto in un contenitore occupato
    /// </summary>
    public void RimuoviPrimoContenuto()
    {
        // Removes from the first occupied container in hierarchy order; with all containers empty,
        // nothing happens.
        foreach (ProbLinea_Contenitore cnt in transform.GetComponentsInChildren<ProbLinea_Contenitore>())
        {
            if (cnt == null)
                continue;

            if (cnt.GetItem() != null)
            {
                // E' occupato

                cnt.RimuoviContenuto();

                // Rimosso

                break;
            }
        }
    }


}
