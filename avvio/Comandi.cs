/*
 * Drives the game from text commands in place of a player. Esegui splits each line and hands the
 * command to a helper, then Secondo runs 60 Motore frames. Trova turns a slash path into an object
 * for the helpers. Exceptions thrown by the helpers are caught and printed, so a bad command
 * leaves the input loop running.
 */
using System;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// I comandi del giocatore, uno per riga; dopo ciascuno passa un secondo di gioco.
/// </summary>
public static class Comandi
{
    public static void Secondo()
    {
        // Each frame moves Motore's clock on by 1/60 s, so 60 frames make one second of game time.
        // That is enough for a scene load, which Motore applies at frame end, and for waits of up
        // to a second.
        for (int i = 0; i < 60; i++)
        {
            Motore.EseguiFotogramma();
        }
    }

    /// <summary>
    /// Esegue una riga; false per esci.
    /// </summary>
    public static bool Esegui(string riga)
    {
        // Repeated spaces give no empty parts, so a path can never contain a space. A blank line
        // has zero parts and returns before Secondo, so no time passes.
        string[] parti = riga.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parti.Length == 0)
        {
            return true;
        }
        // A missing argument, such as clicca with no path, throws IndexOutOfRangeException at
        // parti[1] and lands in the catch below.
        try
        {
            switch (parti[0])
            {
                case "esci":
                    return false;
                case "clicca":
                    Clicca(Trova(parti[1]));
                    break;
                case "trascina":
                    Trascina(Trova(parti[1]), Trova(parti[2]));
                    break;
                case "scena":
                    SceneManager.LoadScene(parti[1]);
                    break;
                case "mostra":
                    foreach (GameObject go in parti.Length > 1 ? new[] { Trova(parti[1]) } : SceneManager.GetActiveScene().GetRootGameObjects())
                    {
                        Mostra(go, 0);
                    }
                    break;
                default:
                    Console.WriteLine("Comandi: clicca PERCORSO, trascina PERCORSO PERCORSO, scena NOME, mostra [PERCORSO], esci");
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Errore: " + e.Message);
        }
        // Runs after an error or an unknown command too, so every non-blank line costs one second.
        Secondo();
        return true;
    }

    /// <summary>
    /// Il nome di un oggetto attivo, o più nomi uniti da "/" per un figlio.
    /// </summary>
    static GameObject Trova(string percorso)
    {
        // The first name goes through GameObject.Find and the rest through Transform.Find on
        // direct children. For PannelloOpzione1/Titolo the panel is found, then its Titolo child.
        // A missing name leaves t null, ends the loop and throws.
        string[] nomi = percorso.Split('/');
        Transform t = GameObject.Find(nomi[0])?.transform;
        for (int i = 1; i < nomi.Length && t != null; i++)
        {
            t = t.Find(nomi[i]);
        }
        if (t == null)
        {
            throw new ArgumentException("non trovo " + percorso);
        }
        return t.gameObject;
    }

    static void Clicca(GameObject go)
    {
        Button pulsante = go.GetComponent<Button>();
        // A Button that is active in the hierarchy and interactable is required, as for a real
        // pointer. Otherwise only a message is printed.
        if (pulsante == null || !go.activeInHierarchy || !pulsante.interactable)
        {
            Console.WriteLine(go.name + " non cliccabile");
            return;
        }
        pulsante.onClick.Invoke();
    }

    static void Trascina(GameObject oggetto, GameObject destinazione)
    {
        // Calls the handlers in a real drag's order. The drop must come before OnEndDrag, because
        // ProbLinea_Contenuto's OnEndDrag clears contenutoTrascinato and contenitoreSorgente.
        PointerEventData dati = new PointerEventData { pointerDrag = oggetto };
        oggetto.GetComponentInParent<IBeginDragHandler>()?.OnBeginDrag(dati);
        // ProbLinea_Contenuto.OnDrag moves its icon to Input.mousePosition, so the icon ends up
        // over the destination.
        Input.mousePosition = destinazione.transform.position;
        oggetto.GetComponentInParent<IDragHandler>()?.OnDrag(dati);
        destinazione.GetComponentInParent<IDropHandler>()?.OnDrop(dati);
        oggetto.GetComponentInParent<IEndDragHandler>()?.OnEndDrag(dati);
    }

    static void Mostra(GameObject go, int livello)
    {
        // An inactive object is skipped together with all its children. Each printed line is
        // indented two spaces per level.
        if (!go.activeInHierarchy)
        {
            return;
        }
        StringBuilder riga = new StringBuilder(new string(' ', livello * 2) + go.name);
        TMP_Text testo = go.GetComponent<TMP_Text>();
        if (testo != null)
        {
            riga.Append(" \"" + testo.text + "\"");
        }
        TMP_InputField campo = go.GetComponent<TMP_InputField>();
        if (campo != null)
        {
            riga.Append(" [" + campo.text + "]" + (campo.readOnly ? " sola lettura" : ""));
        }
        Image immagine = go.GetComponent<Image>();
        if (immagine != null)
        {
            riga.Append((immagine.sprite == null ? "" : " " + immagine.sprite.name) + (immagine.color == Color.white ? "" : " " + immagine.color));
        }
        Button pulsante = go.GetComponent<Button>();
        if (pulsante != null && !pulsante.interactable)
        {
            riga.Append(" non cliccabile");
        }
        Console.WriteLine(riga);
        foreach (Transform figlio in go.transform)
        {
            Mostra(figlio.gameObject, livello + 1);
        }
    }
}
