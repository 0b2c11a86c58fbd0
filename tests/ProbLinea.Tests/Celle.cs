using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Celle del drag-and-drop sotto un GestoreDragDrop, come le metterebbe una scena del motore:
/// CellaA e CellaB InvertiPosizione con Blocco1 e Blocco2, CellaC SoloDrop vuota, CellaD SoloDrag
/// con Blocco3, CellaE Disabilitata con Blocco4.
/// </summary>
public class Celle
{
    public readonly Registro registro;
    readonly GameObject radice, icona;
    readonly GestoreDragDrop gestore;

    public Celle(GestoreDragDrop.TipoConfronto confronto)
    {
        radice = CostruttoreScene.Oggetto("Gestore");
        registro = radice.AddComponent<Registro>();
        gestore = radice.AddComponent<GestoreDragDrop>();
        gestore.tipoConfronto = confronto;
        icona = Motore.Prefab("IconaBlocco");
        CostruttoreScene.Oggetto("TextTMP", icona).AddComponent<TextMeshProUGUI>();
        Cella("CellaA", Contenitore_DragDrop.TipoCella.InvertiPosizione, "Blocco1");
        Cella("CellaB", Contenitore_DragDrop.TipoCella.InvertiPosizione, "Blocco2");
        Cella("CellaC", Contenitore_DragDrop.TipoCella.SoloDrop, null);
        Cella("CellaD", Contenitore_DragDrop.TipoCella.SoloDrag, "Blocco3");
        Cella("CellaE", Contenitore_DragDrop.TipoCella.Disabilitata, "Blocco4");
    }

    void Cella(string nome, Contenitore_DragDrop.TipoCella tipo, string blocco)
    {
        GameObject go = CostruttoreScene.Oggetto(nome, radice);
        Contenitore_DragDrop cella = go.AddComponent<Contenitore_DragDrop>();
        cella.mioTipoCella = tipo;
        CostruttoreScene.Imposta(cella, "mioGestoreDragDrop", gestore);
        if (blocco != null)
        {
            GameObject b = CostruttoreScene.Oggetto(blocco, go);
            b.AddComponent<Image>();
            CostruttoreScene.Oggetto("TextTMP", b).AddComponent<TextMeshProUGUI>().text = blocco;
            CostruttoreScene.Imposta(b.AddComponent<Contenuto_DragDrop>(), "contenutoPerIconaDrag", icona);
            cella.AggiornaMioContenuto();
        }
    }

    public Contenitore_DragDrop this[string nome]
    {
        get { return GameObject.Find(nome).GetComponent<Contenitore_DragDrop>(); }
    }

    public Contenuto_DragDrop Blocco(string nome)
    {
        return GameObject.Find(nome).GetComponent<Contenuto_DragDrop>();
    }
}

/// <summary>
/// Annota i messaggi che il GestoreDragDrop manda verso l'alto, e rifiuta le richieste di drop
/// verso rifiutaVerso, come può fare chi sta sopra le celle.
/// </summary>
public class Registro : MonoBehaviour
{
    public List<string> messaggi = new List<string>();
    public Contenitore_DragDrop rifiutaVerso;

    void MessaggiDragNDrop(Contenitore_DragDrop.DescrittoreEvDrop descrizione)
    {
        if (descrizione.contenitoreDestinazione == rifiutaVerso)
        {
            descrizione.PermettiDrop = false;
        }
    }

    void Esatto()
    {
        messaggi.Add("Esatto");
    }

    void Errato()
    {
        messaggi.Add("Errato");
    }

    void Spostato()
    {
        messaggi.Add("Spostato");
    }
}
