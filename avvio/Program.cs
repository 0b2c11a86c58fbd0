using System;
using UnityEngine.SceneManagement;

// Fa la parte del motore: registra le scene, carica la scena 0 e passa al gioco i comandi letti
// dall'input standard, uno per riga.
CostruttoreScene.Registra();
SceneManager.LoadScene(0);
Comandi.Secondo();
string riga;
while ((riga = Console.ReadLine()) != null && Comandi.Esegui(riga))
{
}
