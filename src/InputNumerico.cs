using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Gestisce la casella di input numerico e il pannello della tastiera
/// </summary>
public class InputNumerico : MonoBehaviour
{

    [Header("Oggetti del gioco - già impostati")]
    [SerializeField] private GameObject PannelloCompleto = null;

    [SerializeField] private GameObject PannelloTastiera = null;

    [SerializeField] private TMP_InputField inputFieldCifre = null;

    /// <summary>
    /// The 1 to 3 range is not checked. A value of 0 becomes a characterLimit of 0, which
    /// TMP_InputField treats as no limit.
    /// </summary>
    [Header("Da impostare")]
    [Tooltip("da 1 a 3")]
    [SerializeField] private int numeroCifreDaUtilizzare = 1;

    public bool ContinuaLampeggiare = false;

    private void Start()
    {
        // Applied once, so changing numeroCifreDaUtilizzare after Start has no effect.
        inputFieldCifre.characterLimit = numeroCifreDaUtilizzare;
    }

    /// <summary>
    /// Funzione per rendere visibile il pannello delle cifre
    /// </summary>
    public void RendiVisibilePannello(bool Visibile)
    {
        //Mostro pannello
        PannelloCompleto.SetActive(Visibile);
    }

    /// <summary>
    /// Imposta l'InputField nello stato di focus per permettere l'utilizzo con la tastiera
    /// </summary>
    public void FocusSuInputField()
    {
        // Any exception from selecting or activating is discarded, so callers get no signal when
        // focus fails.
        try
        {
            //Attiva la selezione dell'oggetto corrente
            inputFieldCifre.Select();

            //Attiva la casella di testo
            inputFieldCifre.ActivateInputField();
        }
        catch {}
    }

    /// <summary>
    /// cambia lo stato di accesso alla casella di input
    /// </summary>
    /// <param name="Attiva">stato della casella</param>
    public void CasellaTestoAttiva(bool Attiva)
    {
        //Attiva o disattiva la casella di testo
        inputFieldCifre.readOnly = (!Attiva);
        // readOnly is set before focusing, and focus is requested only when enabling.
        if(Attiva == true)
        {
            FocusSuInputField();
        }
    }

    // Svuota casella
    public void SvuotaCasellaTesto()
    {
        //Riporta la casella di testo ai settaggi di default
        CasellaTestoBianca();

        // Blinking is stopped and the colour reset before the text is cleared.
        inputFieldCifre.text = "";
    }

    //Funzione che cambia il colore di SfondoInputField in Bianco (normale)
    public void CasellaTestoBianca()
    {
        //ferma il ciclo per il lampeggio della casella
        ContinuaLampeggiare = false;

        //Setta il colore della casella dell'input field in Bianco
        if (inputFieldCifre.image.color != Color.white)
            inputFieldCifre.image.color = Color.white;
    }

    //Funzione che cambia il colore di SfondoInputField in Trasparente
    public void CasellaTestoTrasparente()
    {
        //Setta il colore della casella dell'input field in Trasparente
        if (inputFieldCifre.image.color != Colori.Trasparente)
            inputFieldCifre.image.color = Colori.Trasparente; 
    }

    /// <summary>
    /// Funzione che colora lo sfondo della casella con il colore della risposta esatta
    /// </summary>
    public void CasellaTestoColoraEsatto()
    {
        inputFieldCifre.image.color = Colori.coloreEsatto;
    }

    /// <summary>
    //Funzione per colorare di rosso la sfondo
    /// </summary>
    public void CasellaTestoColoraErrato()
    {
        inputFieldCifre.image.color = Colori.coloreErrato;
    }

    /// <summary>
    /// Each call starts a further coroutine, and every running loop stops on the same flag.
    /// </summary>
    public void LampeggiaCasella()
    {
        ContinuaLampeggiare = true;
        StartCoroutine(ieLampeggia());
    }
    /// <summary>
    /// One cycle lasts 0.8 s in scaled time, so blinking pauses when timeScale is 0. After the flag
    /// turns false, the loop can still write Colori.Bianco once, up to 0.4 s later.
    /// </summary>
    IEnumerator ieLampeggia()
    {
        while (ContinuaLampeggiare)
        {
            inputFieldCifre.image.color = Colori.GialloTrasparente;
            yield return new WaitForSeconds(0.4f);
            inputFieldCifre.image.color = Colori.Bianco;
            yield return new WaitForSeconds(0.4f);
        }
    }

    /// <summary>
    /// Mostra o nasconde la tastiera
    /// </summary>
    /// <param name="Visibile"></param>
    public void RendiVisibileTastiera(bool Visibile)
    {
        //Mostro o faccio sparire tastiera
        PannelloTastiera.SetActive(Visibile);
    }

}
