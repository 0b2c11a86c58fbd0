using UnityEngine;

public class GestoreDragDrop : MonoBehaviour {

    /*-------------------------------------------------------------------------
    Questo oggetto può generare eventi personalizzati che vengono inviati al suo
    GameObject parent. Questi sono gli eventi disponibili:
    void Esatto()
    void Errato()
    void Spostato()
    ---------------------------------------------------------------------------*/
    [Header("Stabilisce su quali elementi verrà impostato il controllo del drop")]
    [SerializeField] public TipoConfronto tipoConfronto;

    [SerializeField] public bool DisabilitaAgganciati = false;

    ///<summary>
    ///Funzione per decidere se accettare o rifiutare il trascinamento
    ///</summary>
    public bool AccettaDrop(string NomeSorgente, string NomeDestinazione)
    {

        //controllo se contenuto sorgente uguale a contenuto destinazione
        if (NomeSorgente == NomeDestinazione)
        {
            //invio notifica di drop esatto
            this.SendMessageUpwards("Esatto", SendMessageOptions.DontRequireReceiver);
            return true;
        }
        else
        {
            // This is exact, case-sensitive string equality. Each call sends Esatto or Errato to
            // this object and its ancestors.
            this.SendMessageUpwards("Errato", SendMessageOptions.DontRequireReceiver);
            return false;
        }
    }
    /// <summary>
    /// Reached through SendMessageUpwards from the cells below. Only an accepted DropCompletato
    /// produces "Spostato"; DropRichiesto is ignored here.
    /// </summary>
    void MessaggiDragNDrop(Contenitore_DragDrop.DescrittoreEvDrop descrizione)
    {
        switch (descrizione.tipoEvento)
        {
            case Contenitore_DragDrop.TipoEventi.DropCompletato:
                if (descrizione.PermettiDrop)
                {
                    this.SendMessageUpwards("Spostato", SendMessageOptions.DontRequireReceiver);
                }

                break;

            default:
                break;

        }
    }
    public enum TipoConfronto
    {
        ConfrontaContenitori,
        ConfrontaContenuto,
        ConfrontaTag,
        AccettaSempre
    }

}
