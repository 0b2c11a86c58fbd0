using System.IO;
using UnityEngine;

/// <summary>
/// Le cartelle del programma, tutte sotto la cartella dei dati dell'utente. Ogni percorso
/// restituito esiste già.
/// </summary>
public static class GestoreCartelle
{
    private const string CARTELLA_FEEDBACK = "Feedback";
    private const string CARTELLA_FILE_TEMPORANEI = "FileTemporanei";
    private const string CARTELLA_REPORT = "Report";

    public static void GestisciCartelle()
    {
        GetPathCartellaFeedback();
        GetPathCartellaFileTemporanei();
        GetPathCartellaReport();
    }

    /// <summary>
    /// Qui l'utente può mettere img_si.png e img_no.png al posto delle faccine.
    /// </summary>
    public static string GetPathCartellaFeedback()
    {
        return Cartella(CARTELLA_FEEDBACK);
    }

    /// <summary>
    /// Le immagini PNG che StampaTabellaImmagini mette nel report.
    /// </summary>
    public static string GetPathCartellaFileTemporanei()
    {
        return Cartella(CARTELLA_FILE_TEMPORANEI);
    }

    public static string GetPathCartellaReport()
    {
        return Cartella(CARTELLA_REPORT);
    }

    static string Cartella(string nome)
    {
        string percorso = Path.Combine(Application.persistentDataPath, nome);
        Directory.CreateDirectory(percorso);
        return percorso;
    }
}
