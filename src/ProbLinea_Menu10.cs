using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Salti sulla linea all'interno del dieci - Menu principale
/// </summary>
public class ProbLinea_Menu10 : MonoBehaviour
{
    /// <summary>
    /// Prefix of the title shown in the exercise scene; the button's own title is appended after "
    /// - ".
    /// </summary>
    string RadiceSottotitolo = "Salti sulla linea entro il 10";

    /// <summary>
    /// Found by name in Awake, so the scene must have PannelloOpzione1 to PannelloOpzione6, each
    /// with a Button.
    /// </summary>
    Button Pulsante1, Pulsante2, Pulsante3, Pulsante4, Pulsante5, Pulsante6;

    /// <summary>
    /// Recupera i riferimenti agli elementi
    /// </summary>
    private void Awake()
    {
        // Carico i pulsanti

        CaricaPulsanti();
    }

    /// <summary>
    /// Avvia
    /// </summary>
    void Start()
    {
        // Imposto le variabili globali

        ImpostazioniIniziali();

        // Aggiunge il listener ai pulsanti

        AggiungiListener();
    }

    /// <summary>
    /// Imposta le variabili globali
    /// </summary>
    private void ImpostazioniIniziali()
    {
        // Imposta il numero massimo

        ValoriStatici.SetIntPar1(10);
    }

    /// <summary>
    /// Recupera i riferimenti ai pulsanti
    /// </summary>
    private void CaricaPulsanti()
    {
        // Runs in Awake, before Start adds the listeners, so the buttons are always found before
        // they are used.
        Pulsante1 = GameObject.Find("PannelloOpzione1").GetComponent<Button>();
        Pulsante2 = GameObject.Find("PannelloOpzione2").GetComponent<Button>();
        Pulsante3 = GameObject.Find("PannelloOpzione3").GetComponent<Button>();
        Pulsante4 = GameObject.Find("PannelloOpzione4").GetComponent<Button>();
        Pulsante5 = GameObject.Find("PannelloOpzione5").GetComponent<Button>();
        Pulsante6 = GameObject.Find("PannelloOpzione6").GetComponent<Button>();
    }

    /// <summary>
    /// Aggiunge un listener ai pulsanti
    /// </summary>
    private void AggiungiListener()
    {
        // Aggiunge un listener al pulsante sul quale verrà invocato il metodo Cliccato()

        Pulsante1.onClick.AddListener(Cliccato1);
        // Each button passes a fixed exercise number from 1 to 6.
        Pulsante2.onClick.AddListener(Cliccato2);
        Pulsante3.onClick.AddListener(Cliccato3);
        Pulsante4.onClick.AddListener(Cliccato4);
        Pulsante5.onClick.AddListener(Cliccato5);
        Pulsante6.onClick.AddListener(Cliccato6);
    }

    /// <summary>
    /// Cliccato il pulsante 1
    /// </summary>
    public void Cliccato1()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(1);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante1.transform.Find("Titolo").GetComponent<TMP_Text>();

        // For example a title "Avanti" gives "Salti sulla linea entro il 10 - Avanti". The button
        // needs a child named "Titolo" with a TMP_Text, or this throws.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Cliccato il pulsante 2
    /// </summary>
    public void Cliccato2()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(2);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante2.transform.Find("Titolo").GetComponent<TMP_Text>();

        // The title must be stored before the scene changes, since the exercise scene reads it
        // from the shared values.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Cliccato il pulsante 3
    /// </summary>
    public void Cliccato3()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(3);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante3.transform.Find("Titolo").GetComponent<TMP_Text>();

        // Same pattern as button 1: number, then title, then scene change.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Cliccato il pulsante 4
    /// </summary>
    public void Cliccato4()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(4);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante4.transform.Find("Titolo").GetComponent<TMP_Text>();

        // A missing "Titolo" child stops the click before the scene loads.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Cliccato il pulsante 5
    /// </summary>
    public void Cliccato5()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(5);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante5.transform.Find("Titolo").GetComponent<TMP_Text>();

        // The exercise number is already stored even if the title lookup fails.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Cliccato il pulsante 6
    /// </summary>
    public void Cliccato6()
    {
        // Imposto la lista degli esercizi

        ValoriStatici.SetNumeroEsercizio(6);

        // Imposto il titolo da visualizzare nella scena di esercizio

        TMP_Text Testo = Pulsante6.transform.Find("Titolo").GetComponent<TMP_Text>();

        // The last of the six options; a seventh would need its own button, field and listener.
        ValoriStatici.SetStrPar3(RadiceSottotitolo + " - " + Testo.text);

        // Apre scena e ritorna

        ApriScenaERitorna();
    }

    /// <summary>
    /// Apre la scena "Prob_Linea_Esercizi10"
    /// </summary>
    public void ApriScenaERitorna()
    {
        // Imposto la scena da cui proviene

        ValoriStatici.SetStrPar1(SceneManager.GetActiveScene().name);

        // Apre

        SceneManager.LoadScene("Prob_Linea_Esercizi10");
    }
}
