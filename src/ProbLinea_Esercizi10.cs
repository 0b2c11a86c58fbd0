/*
 * Runs a number-line exercise where one to three penguin characters stand on numbered steps and
 * the player answers a generated question, either with a left/right choice button or by typing a
 * number. Awake finds the scene objects and fills dictProblemi with keys 1–130, which point at 84
 * generator methods. After a 0.3 s delay it calls GeneraEsercizio, which resets the board, may
 * shift the visible range, and lets CreaProblema pick a key from the exercise number. Each
 * generator writes the question into testoProblema and stores its answer in shared state:
 * pulsanteEsatto for button questions, Risultato for typed ones. ConfermaPulsante and
 * ConfermaNumero check against that state and collect wrong attempts in ReportCorrente. On a
 * correct answer they push a copy into ListaReport, which AvviaStampa prints as a table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class ProbLinea_Esercizi10 : MonoBehaviour
{
    private EsattoErrato mioEsattoErrato;
    private StampaReport MioStampaReport;
    private Button buttonAvanti;
    private Button buttonConferma;
    private Button buttonElimina;
    private Button buttonSinistra;
    private Button buttonDestra;
    /// <summary>
    /// Component on this same GameObject that holds the current problem's wrong attempts and chosen
    /// answer. AggiungiRecordReport copies it into a new ListaReport entry and then blanks it, so
    /// it only ever describes the problem on screen.
    /// </summary>
    private ReportEsercizio ReportCorrente;

    private TMP_Text testoProblema;
    private TMP_Text testoSinistra;
    private TMP_Text testoDestra;
    private TMP_InputField inputFieldNumero;
    private InputNumerico mioInputNumerico;
    /// <summary>
    /// Numeric keypad panel. It is hidden after a correct typed answer and shown again by
    /// ReimpostaOggetti at the start of every problem.
    /// </summary>
    private GameObject PanelTastieraNumerica;
    //  Personaggi di gioco
    private ProbLinea_Contenitore contenitoreLino;
    private ProbLinea_Contenuto contenutoLino;
    private ProbLinea_Contenitore contenitoreMarcella;
    private ProbLinea_Contenuto contenutoMarcella;
    private ProbLinea_Contenitore contenitorePinco;
    private ProbLinea_Contenuto contenutoPinco;

    //  Variabili necessarie
    private int numeroMassimo;
    /// <summary>
    /// Lowest number on the visible line. It stays at its default of 0 while numeroMassimo (read in
    /// CaricaOggetti) is 20 or less; above that, GeneraEsercizio redraws it before every problem.
    /// </summary>
    private int numeroMinimo;
    private int numEsercizio;
    /// <summary>
    /// Key into dictProblemi chosen by CreaProblema. If numEsercizio matches no case, it keeps
    /// whatever value it had before.
    /// </summary>
    private int numProblema;
    /// <summary>
    /// Scratch positions shared between ImpostaDueNumeri and the Problema methods. Problema81–84
    /// overwrite them twice within one call, first for Lino's walk and then for Marcella's.
    /// </summary>
    private int Num1;
    private int Num2;
    /// <summary>
    /// Expected typed answer, checked by ConfermaNumero. Only the generators that call
    /// ImpostaPulsanti(false) assign it, so during a button question it still holds the last typed
    /// question's answer.
    /// </summary>
    private int Risultato;
    /// <summary>
    /// Correct choice for button questions: 1 is the left button (testoSinistra) and 2 the right
    /// (testoDestra), the same numbering ConfermaPulsante receives.
    /// </summary>
    private int pulsanteEsatto;
    /// <summary>
    /// Finished problems in the order they were answered. An entry is added only when a problem is
    /// answered correctly, so problems left unsolved never reach the printed report.
    /// </summary>
    private List<ReportEsercizio> ListaReport = new List<ReportEsercizio>();
    /// <summary>
    /// Number-line steps, index 0–20. The index is the step's position and its displayed label is
    /// the index plus numeroMinimo, so the array holds at most 21 consecutive numbers.
    /// </summary>
    private ProbLinea_StepNumeri [] lineeStep = new ProbLinea_StepNumeri[21];

    /// <summary>
    /// Character names for three-character questions. MescolaNomi sets them to a random ordering
    /// before each such question, so which penguin plays which role changes every time.
    /// </summary>
    private string Nome1 = "";
    private string Nome2 = "";
    private string Nome3 = "";

    //  Dizionario per problemi
    private Dictionary<int, System.Action> dictProblemi = new Dictionary<int, System.Action>();

    private void Awake()
    {
        ImpostazioniIniziali();
    }

    /// <summary>
    /// The order here matters. numEsercizio must be known before CreaProblema runs, CaricaOggetti
    /// must find buttonAvanti before it is disabled, and the dictionary must be filled before the
    /// delayed GeneraEsercizio looks up a key.
    /// </summary>
    private void ImpostazioniIniziali()
    {
        numEsercizio = ValoriStatici.GetNumeroEsercizio();
        CaricaOggetti();
        // Avanti stays locked until a correct answer starts AttivaAvanti.
        buttonAvanti.interactable = false;
        CaricaDizionario();
        // The first problem is built through a coroutine, so it appears about 0.3 s after Awake
        // instead of in the same frame.
        StartCoroutine(AvviaGeneraEsercizio());
    }

    /// <summary>
    /// Maps keys 1–130 to generator methods. Keys 1–84 map one to one, keys 85–120 reuse
    /// Problema74–84 in varying mixes, and keys 121–130 reuse Problema1–10. Because exercise 6
    /// draws uniformly over 1–130, these repeats make the step-count, race and first ten choice
    /// questions come up more often than the rest.
    /// </summary>
    private void CaricaDizionario()
    {
        // Dictionary.Add throws ArgumentException on a key that is already present, so this method
        // can run only once per instance, as it does from ImpostazioniIniziali.
        dictProblemi.Add(1, Problema1);
        dictProblemi.Add(2, Problema2);
        dictProblemi.Add(3, Problema3);
        dictProblemi.Add(4, Problema4);
        dictProblemi.Add(5, Problema5);
        dictProblemi.Add(6, Problema6);
        dictProblemi.Add(7, Problema7);
        dictProblemi.Add(8, Problema8);
        dictProblemi.Add(9, Problema9);
        dictProblemi.Add(10, Problema10);
        dictProblemi.Add(11, Problema11);
        dictProblemi.Add(12, Problema12);
        dictProblemi.Add(13, Problema13);
        dictProblemi.Add(14, Problema14);
        dictProblemi.Add(15, Problema15);
        dictProblemi.Add(16, Problema16);
        dictProblemi.Add(17, Problema17);
        dictProblemi.Add(18, Problema18);
        dictProblemi.Add(19, Problema19);
        dictProblemi.Add(20, Problema20);
        dictProblemi.Add(21, Problema21);
        dictProblemi.Add(22, Problema22);
        dictProblemi.Add(23, Problema23);
        dictProblemi.Add(24, Problema24);
        dictProblemi.Add(25, Problema25);
        dictProblemi.Add(26, Problema26);
        dictProblemi.Add(27, Problema27);
        dictProblemi.Add(28, Problema28);
        dictProblemi.Add(29, Problema29);
        dictProblemi.Add(30, Problema30);
        dictProblemi.Add(31, Problema31);
        dictProblemi.Add(32, Problema32);
        dictProblemi.Add(33, Problema33);
        dictProblemi.Add(34, Problema34);
        dictProblemi.Add(35, Problema35);
        dictProblemi.Add(36, Problema36);
        dictProblemi.Add(37, Problema37);
        dictProblemi.Add(38, Problema38);
        dictProblemi.Add(39, Problema39);
        dictProblemi.Add(40, Problema40);
        dictProblemi.Add(41, Problema41);
        dictProblemi.Add(42, Problema42);
        dictProblemi.Add(43, Problema43);
        dictProblemi.Add(44, Problema44);
        dictProblemi.Add(45, Problema45);
        dictProblemi.Add(46, Problema46);
        dictProblemi.Add(47, Problema47);
        dictProblemi.Add(48, Problema48);
        dictProblemi.Add(49, Problema49);
        dictProblemi.Add(50, Problema50);
        dictProblemi.Add(51, Problema51);
        dictProblemi.Add(52, Problema52);
        dictProblemi.Add(53, Problema53);
        dictProblemi.Add(54, Problema54);
        dictProblemi.Add(55, Problema55);
        dictProblemi.Add(56, Problema56);
        dictProblemi.Add(57, Problema57);
        dictProblemi.Add(58, Problema58);
        dictProblemi.Add(59, Problema59);
        dictProblemi.Add(60, Problema60);
        dictProblemi.Add(61, Problema61);
        dictProblemi.Add(62, Problema62);
        dictProblemi.Add(63, Problema63);
        dictProblemi.Add(64, Problema64);
        dictProblemi.Add(65, Problema65);
        dictProblemi.Add(66, Problema66);
        dictProblemi.Add(67, Problema67);
        dictProblemi.Add(68, Problema68);
        dictProblemi.Add(69, Problema69);
        dictProblemi.Add(70, Problema70);
        dictProblemi.Add(71, Problema71);
        dictProblemi.Add(72, Problema72);
        dictProblemi.Add(73, Problema73);
        dictProblemi.Add(74, Problema74);
        dictProblemi.Add(75, Problema75);
        dictProblemi.Add(76, Problema76);
        dictProblemi.Add(77, Problema77);
        dictProblemi.Add(78, Problema78);
        dictProblemi.Add(79, Problema79);
        dictProblemi.Add(80, Problema80);
        dictProblemi.Add(81, Problema81);
        dictProblemi.Add(82, Problema82);
        dictProblemi.Add(83, Problema83);
        dictProblemi.Add(84, Problema84);
        // From here on, keys reuse earlier methods. For example, Problema74 is reached through
        // keys 74, 95, 105, 115 and 117, giving it a 5 in 130 chance in exercise 6, against 1 in
        // 130 for a method such as Problema50.
        dictProblemi.Add(85, Problema75);
        dictProblemi.Add(86, Problema76);
        dictProblemi.Add(87, Problema77);
        dictProblemi.Add(88, Problema78);
        dictProblemi.Add(89, Problema79);
        dictProblemi.Add(90, Problema80);
        dictProblemi.Add(91, Problema81);
        dictProblemi.Add(92, Problema82);
        dictProblemi.Add(93, Problema83);
        dictProblemi.Add(94, Problema84);
        dictProblemi.Add(95, Problema74);
        dictProblemi.Add(96, Problema76);
        dictProblemi.Add(97, Problema77);
        dictProblemi.Add(98, Problema78);
        dictProblemi.Add(99, Problema79);
        dictProblemi.Add(100, Problema80);
        dictProblemi.Add(101, Problema81);
        dictProblemi.Add(102, Problema82);
        dictProblemi.Add(103, Problema83);
        dictProblemi.Add(104, Problema84);
        dictProblemi.Add(105, Problema74);
        dictProblemi.Add(106, Problema75);
        dictProblemi.Add(107, Problema77);
        dictProblemi.Add(108, Problema78);
        dictProblemi.Add(109, Problema79);
        dictProblemi.Add(110, Problema80);
        dictProblemi.Add(111, Problema81);
        dictProblemi.Add(112, Problema82);
        dictProblemi.Add(113, Problema83);
        dictProblemi.Add(114, Problema84);
        dictProblemi.Add(115, Problema74);
        dictProblemi.Add(116, Problema75);
        dictProblemi.Add(117, Problema74);
        dictProblemi.Add(118, Problema76);
        dictProblemi.Add(119, Problema81);
        dictProblemi.Add(120, Problema82);
        // Keys 121–130 repeat Problema1–10, so each of those has a 2 in 130 chance in exercise 6.
        dictProblemi.Add(121, Problema1);
        dictProblemi.Add(122, Problema2);
        dictProblemi.Add(123, Problema3);
        dictProblemi.Add(124, Problema4);
        dictProblemi.Add(125, Problema5);
        dictProblemi.Add(126, Problema6);
        dictProblemi.Add(127, Problema7);
        dictProblemi.Add(128, Problema8);
        dictProblemi.Add(129, Problema9);
        dictProblemi.Add(130, Problema10);
    }

    /// <summary>
    /// Finds every scene object by name with GameObject.Find, which returns null when no active
    /// object has that name; the GetComponent call that follows then throws NullReferenceException.
    /// Conferma and Elimina are reached through a child named Bottone_Tondo, and the left/right
    /// labels are children of their own buttons.
    /// </summary>
    private void CaricaOggetti()
    {
        //  Carica sintesi vocale
        SintesiVocale.CreaVoce();
        // numeroMassimo decides the layout. Up to 20, the line runs from 0 to this value and is
        // labeled once below; above 20, GeneraEsercizio replaces it on every problem with a random
        // window of 21 numbers.
        numeroMassimo = ValoriStatici.GetIntPar1();
        testoProblema = GameObject.Find("TestoProblema").GetComponent<TMP_Text>();
        inputFieldNumero = GameObject.Find("InputFieldCifre").GetComponent<TMP_InputField>();
        //  Oggetti per la stampa
        MioStampaReport = gameObject.GetComponent<StampaReport>();
        // The report subtitle comes from a static parameter and is set once, before any record can
        // be printed.
        MioStampaReport.SetSottoTitolo(ValoriStatici.GetStrPar3());
        //  Carica pulsanti
        buttonAvanti = GameObject.Find("Bottone_Avanti").GetComponent<Button>();
        // Conferma and Elimina are located through a child named Bottone_Tondo under their parent
        // objects, not by a direct name.
        buttonConferma = GameObject.Find("Conferma").transform.Find("Bottone_Tondo").GetComponent<Button>();
        buttonElimina = GameObject.Find("Elimina").transform.Find("Bottone_Tondo").GetComponent<Button>();
        buttonSinistra = GameObject.Find("PulsanteSinistra").GetComponent<Button>();
        buttonDestra = GameObject.Find("PulsanteDestra").GetComponent<Button>();
        testoSinistra = buttonSinistra.transform.Find("TestoSinistra").GetComponent<TMP_Text>();
        testoDestra = buttonDestra.transform.Find("TestoDestra").GetComponent<TMP_Text>();
        mioInputNumerico = GameObject.Find("InputNumerico").GetComponent<InputNumerico>();
        mioEsattoErrato = GameObject.Find("EsattoErrato").GetComponent<EsattoErrato>();
        // ReportCorrente is taken from this GameObject, not looked up by name like the other
        // objects.
        ReportCorrente = gameObject.GetComponent<ReportEsercizio>();
        //  Pannello tastiera numerica
        PanelTastieraNumerica = GameObject.Find("PanelTastieraNumerica");
        //  Linee numeriche
        if (numeroMassimo < 21) {
            // Binds steps 0 through numeroMassimo and labels each with its own index. For example,
            // numeroMassimo 10 binds ProbLinea_StepLinea0 to ProbLinea_StepLinea10 and labels them
            // 0–10. The enclosing guard keeps the index inside the 21-slot array.
            for (int i = 0; i <= numeroMassimo; i++) {
                string NomeGO = "ProbLinea_StepLinea" + i.ToString().Trim();
                lineeStep [i] = GameObject.Find(NomeGO).GetComponent<ProbLinea_StepNumeri>();
                lineeStep [i].ImpostaNumero(i);
            }
        }
        //  Personaggi Lino
        contenitoreLino = GameObject.Find("ContenitoreLino").GetComponent<ProbLinea_Contenitore>();
        // Each character is split into a container, its home step, and a content object that can
        // move away from it; ReimpostaOggetti uses both halves to send a character home.
        contenutoLino = GameObject.Find("ContenutoLino").GetComponent<ProbLinea_Contenuto>();
        //  Personaggi Marcella
        contenitoreMarcella = GameObject.Find("ContenitoreMarcella").GetComponent<ProbLinea_Contenitore>();
        contenutoMarcella = GameObject.Find("ContenutoMarcella").GetComponent<ProbLinea_Contenuto>();
        //  Personaggi Pinco
        contenitorePinco = GameObject.Find("ContenitorePinco").GetComponent<ProbLinea_Contenitore>();
        contenutoPinco = GameObject.Find("ContenutoPinco").GetComponent<ProbLinea_Contenuto>();
    }

    private IEnumerator AvviaGeneraEsercizio()
    {
        yield return new WaitForSeconds(0.3f); //aspetta 0.3 secondi
        GeneraEsercizio();
    }

    /// <summary>
    /// Returns the board to its starting state before each problem: characters at home, every
    /// answer control enabled, the typed field empty, white and editable, and the keypad visible.
    /// Avanti is disabled again so the new problem cannot be skipped.
    /// </summary>
    private void ReimpostaOggetti()
    {
        //  Personaggi: chi è fuori casa esce prima dal suo contenitore, così PosizionaItem trova
        //  vuota ogni casa e non distrugge un personaggio entrato nella casa di un altro
        ProbLinea_Contenitore[] contenitori = {contenitoreLino, contenitoreMarcella, contenitorePinco};
        ProbLinea_Contenuto[] contenuti = {contenutoLino, contenutoMarcella, contenutoPinco};
        // Indices (0 Lino, 1 Marcella, 2 Pinco) of characters found away from home. They are all
        // collected first, so no one is sent home until every away character has been detached.
        List<int> fuoriCasa = new List<int>();
        for (int i = 0; i < contenitori.Length; i++) {
            // A character counts as away when its container is active and the cell it reports has
            // a different name from its container. Characters whose containers are hidden are left
            // where they are.
            if (contenitori [i].gameObject.activeSelf && contenuti [i].GetCell().name != contenitori [i].name) {
                // Clearing the parent first means the later PosizionaItem calls never find another
                // character still parented inside the home they fill.
                contenuti [i].transform.SetParent(null);
                fuoriCasa.Add(i);
            }
        }
        foreach (int i in fuoriCasa) {
            contenitori [i].PosizionaItem(contenuti [i]);
        }
        //  Bottoni
        buttonAvanti.interactable = false;
        // Both control sets are re-enabled whichever one the next problem uses; ImpostaPulsanti
        // then decides which set is visible.
        buttonConferma.interactable = true;
        buttonElimina.interactable = true;
        buttonSinistra.interactable = true;
        buttonDestra.interactable = true;
        //  Input numerico
        inputFieldNumero.text = "";
        // The read-only flag and the hidden keypad come from a correct typed answer in
        // ConfermaNumero. They are undone here so the field can be typed into again.
        inputFieldNumero.image.color = Color.white;
        inputFieldNumero.readOnly = false;
        PanelTastieraNumerica.SetActive(true);
    }
    
    /// <summary>
    /// Imposta la presenza dei personaggi.
    /// </summary>
    /// <param name="numPersonaggi">Numero di personaggi da mostrare</param>
    private void ImpostaNumeroPersonaggi(int numPersonaggi)
    {
        // Characters are added in a fixed order: Lino first, then Marcella, then Pinco. Any value
        // outside 1–3 falls to the default branch and leaves the current visibility unchanged.
        switch (numPersonaggi) {
            case 1:
                contenitoreLino.gameObject.SetActive(true);
                contenitoreMarcella.gameObject.SetActive(false);
                contenitorePinco.gameObject.SetActive(false);
                break;
            case 2:
                contenitoreLino.gameObject.SetActive(true);
                contenitoreMarcella.gameObject.SetActive(true);
                contenitorePinco.gameObject.SetActive(false);
                break;
            case 3:
                contenitoreLino.gameObject.SetActive(true);
                contenitoreMarcella.gameObject.SetActive(true);
                contenitorePinco.gameObject.SetActive(true);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Genera un nuovo esercizio.
    /// </summary>
    public void GeneraEsercizio()
    {
        // The reset runs first so that the ImpostaPulsanti and ImpostaNumeroPersonaggi calls
        // inside the chosen Problema method act on a clean board.
        ReimpostaOggetti();
        // numeroMassimo is rewritten to numeroMinimo + 20, which is at least 35, so this branch
        // runs again on every later problem and each problem gets a fresh window. Range(15, 80)
        // returns 15–79, so windows run from 15–35 up to 79–99; numeroMinimo 42, for example,
        // gives steps labeled 42 to 62.
        if (numeroMassimo > 20) {
            numeroMinimo = UnityEngine.Random.Range(15, 80);
            numeroMassimo = numeroMinimo + 20;
            // All 21 steps are found and relabeled each time, step i showing i + numeroMinimo. The
            // Problema methods draw their numbers between numeroMinimo and numeroMassimo, which is
            // the same range the steps now display.
            for (int i = 0; i <= 20; i++) {
                string NomeGO = "ProbLinea_StepLinea" + i.ToString().Trim();
                lineeStep [i] = GameObject.Find(NomeGO).GetComponent<ProbLinea_StepNumeri>();
                lineeStep [i].ImpostaNumero(i + numeroMinimo);
            }
        }
        CreaProblema();
    }

    /// <summary>
    /// Switches between the two answer modes. true shows the two choice buttons and hides the
    /// numeric input with Conferma and Elimina; false does the reverse, so exactly one mode is
    /// visible after each call.
    /// </summary>
    private void ImpostaPulsanti(bool pulsantiVisibili)
    {
        buttonSinistra.gameObject.SetActive(pulsantiVisibili);
        buttonDestra.gameObject.SetActive(pulsantiVisibili);
        mioInputNumerico.gameObject.SetActive(!pulsantiVisibili);
        buttonElimina.gameObject.SetActive(!pulsantiVisibili);
        buttonConferma.gameObject.SetActive(!pulsantiVisibili);
    }

    /// <summary>
    /// Crea un nuovo problema.
    /// </summary>
    public void CreaProblema()
    {
        //  Sceglie il problema a seconda del numero dell'esercizio
        switch (numEsercizio) {
            // Random.Range with int arguments excludes its upper bound, so the exercises draw keys
            // 1–10, 11–39, 40–47, 48–73, 74–84 and 1–130. Exercise 1 holds the direction and
            // yes/no choices, 2–4 the typed neighbor and jump questions, 5 the longer step counts
            // and races, and 6 mixes all of them through the repeated keys.
            case 1:
                numProblema = UnityEngine.Random.Range(1, 11);
                break;
            case 2:
                numProblema = UnityEngine.Random.Range(11, 40);
                break;
            case 3:
                numProblema = UnityEngine.Random.Range(40, 48);
                break;
            case 4:
                numProblema = UnityEngine.Random.Range(48, 74);
                break;
            case 5:
                numProblema = UnityEngine.Random.Range(74, 85);
                break;
            case 6:
                numProblema = UnityEngine.Random.Range(1, 131);
                break;
            default: break;
        }
        // The chosen method both shows the question and stores its answer. numEsercizio must be
        // 1–6: otherwise numProblema keeps its previous value, which is 0 on the first call, and
        // dictProblemi has no key 0, so the indexer throws KeyNotFoundException.
        dictProblemi [numProblema]();
        Debug.Log(numProblema);
    }

    /// <summary>
    /// Choice question with one character. The left button means backward and is correct when the
    /// target is below the start: Num1 7 with Num2 3 gives pulsanteEsatto 1, while 3 and 7 give 2.
    /// ImpostaDueNumeri keeps the two numbers apart, so there is never a tie.
    /// </summary>
    private void Problema1()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(1);
        testoSinistra.text = "Indietro";
        testoDestra.text = "Avanti";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Deve andare sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Deve saltare avanti o indietro?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Same rule as Problema1, with Marcella's position as the target: Lino has to go backward
    /// (left, 1) when he stands above her.
    /// </summary>
    private void Problema2()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Indietro";
        testoDestra.text = "Avanti";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Lino deve saltare avanti o indietro per raggiungere Marcella?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Mirror of Problema2 from Marcella's side, so the comparison is reversed. Backward (1) is
    /// correct when Num1 &lt; Num2, because then Marcella stands above Lino; Lino on 4 and Marcella
    /// on 9 gives 1.
    /// </summary>
    private void Problema3()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Indietro";
        testoDestra.text = "Avanti";
        ImpostaDueNumeri();
        if (Num1 < Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella deve saltare avanti o indietro per raggiungere Lino?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Yes/no question with Sì on the left. Walking forward from Num1 reaches Num2 only when Num2
    /// is larger, so Num1 &lt; Num2 gives 1 (Sì) and anything else gives 2 (No).
    /// </summary>
    private void Problema4()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(1);
        testoSinistra.text = "Sì";
        testoDestra.text = "No";
        ImpostaDueNumeri();
        if (Num1 < Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Se cammina in avanti, raggiungerà il numero " + Num2.ToString().Trim() + "? ";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Backward version of Problema4: Sì is correct only when Num2 is below Num1, so going from 8
    /// to 5 gives 1.
    /// </summary>
    private void Problema5()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(1);
        testoSinistra.text = "Sì";
        testoDestra.text = "No";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Se cammina indietro, raggiungerà il numero " + Num2.ToString().Trim() + "? ";
        testoProblema.text = stVoce;
    }

    private void Problema6()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Sì";
        testoDestra.text = "No";
        ImpostaDueNumeri();
        if (Num1 < Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        // Both phrasings have the same answer. Lino walking forward meets Marcella, and Marcella
        // walking backward meets Lino, in exactly the same case, Num1 < Num2; only the wording is
        // random.
        if (UnityEngine.Random.Range(0, 2) == 0) {
            stVoce = stVoce + "Se Lino cammina avanti, raggiungerà Marcella? ";
        } else {
            stVoce = stVoce + "Se Marcella cammina indietro, raggiungerà Lino? ";
        }
        testoProblema.text = stVoce;
    }

    private void Problema7()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Sì";
        testoDestra.text = "No";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        // As in Problema6, both phrasings share one answer: Lino walking backward or Marcella
        // walking forward meet only when Num1 > Num2.
        if (UnityEngine.Random.Range(0, 2) == 0) {
            stVoce = stVoce + "Se Lino cammina indietro, raggiungerà Marcella? ";
        } else {
            stVoce = stVoce + "Se Marcella cammina avanti, raggiungerà Lino? ";
        }
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Dietro is the left button. A number is behind Lino when it is below his, so Lino on 6 and
    /// number 2 gives 1.
    /// </summary>
    private void Problema8()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(1);
        testoSinistra.text = "Dietro";
        testoDestra.text = "Davanti";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino Pinguino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Il numero " + Num2.ToString().Trim() + " è davanti o dietro a lui?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// The buttons carry the characters' full names. Whoever stands on the higher number is in
    /// front, so Lino (left) is the answer when Num1 &gt; Num2.
    /// </summary>
    private void Problema9()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino Pinguino";
        testoDestra.text = "Marcella Pinguinella";
        ImpostaDueNumeri();
        if (Num1 > Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Chi è davanti?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// Opposite of Problema9: Lino is behind, and so the left answer, when his number is the
    /// smaller one.
    /// </summary>
    private void Problema10()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino Pinguino";
        testoDestra.text = "Marcella Pinguinella";
        ImpostaDueNumeri();
        if (Num1 < Num2) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Chi è dietro?";
        testoProblema.text = stVoce;
    }

    /// <summary>
    /// From here the questions are typed: ImpostaPulsanti(false) shows the numeric input and the
    /// answer goes into Risultato. Num1 is drawn from numeroMinimo to numeroMassimo − 1, so the
    /// answer Num1 + 1 still lies on the line; on the 0–10 line, Num1 4 gives Risultato 5.
    /// </summary>
    private void Problema11()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette proprio davanti a lui. ";
        stVoce = stVoce + "Su che numero si mette Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// The draw starts at numeroMinimo + 1 so that the step behind, Num1 − 1, is never below the
    /// first number on the line; on the 0–10 line, Num1 ranges from 1 to 10.
    /// </summary>
    private void Problema12()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette proprio dietro a lui. ";
        stVoce = stVoce + "Su che numero si mette Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Same bounds and answer as Problema11, with the sentence built the other way round.
    /// </summary>
    private void Problema13()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Marcella è davanti a Lino, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Same bounds and answer as Problema12, with Marcella named first.
    /// </summary>
    private void Problema14()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Marcella è dietro a Lino, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Num1 is drawn from numeroMinimo + 1 to numeroMassimo − 1, so both neighbours, Num1 − 1 and
    /// Num1 + 1, are on the line. The two outer characters are stated and the one between them is
    /// the answer: outer numbers 7 and 5 give 6. MescolaNomi decides which name plays which role.
    /// </summary>
    private void Problema15()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 - 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra di loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1;
    }

    /// <summary>
    /// Like Problema15, with the outer numbers stated in rising order.
    /// </summary>
    private void Problema16()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + (Num1 - 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra di loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1;
    }

    /// <summary>
    /// Nome1 sits on Num1 between the other two. Nome2 takes the lower neighbour, which leaves the
    /// higher one, Num1 + 1, for Nome3. Calling MescolaNomi before ImpostaNumeroPersonaggi makes no
    /// difference, as neither reads what the other sets.
    /// </summary>
    private void Problema17()
    {
        ImpostaPulsanti(false);
        MescolaNomi();
        ImpostaNumeroPersonaggi(3);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " e " + Nome3 + " sono vicini a lui. ";
        stVoce = stVoce + Nome2 + " è sul numero minore. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "? ";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Reverse of Problema17: Nome2 takes the higher neighbour, which leaves Num1 − 1 for Nome3.
    /// </summary>
    private void Problema18()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " e " + Nome3 + " sono vicini a lui. ";
        stVoce = stVoce + Nome2 + " è sul numero maggiore. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Same layout as Problema17 in one sentence: Nome2 on the lower side puts Nome3 on Num1 + 1.
    /// </summary>
    private void Problema19()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + ", che è sul numero " + Num1.ToString().Trim() + ", è tra " + Nome2 + " e " + Nome3 + ". ";
        stVoce = stVoce + Nome2 + " è sul numero minore. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Here Nome3 takes the lower side and the question asks for Nome2, who must be on the higher
    /// side, Num1 + 1.
    /// </summary>
    private void Problema20()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + ", che è sul numero " + Num1.ToString().Trim() + ", è tra " + Nome2 + " e " + Nome3 + ". ";
        stVoce = stVoce + Nome3 + " è sul numero minore. ";
        stVoce = stVoce + "Su che numero è " + Nome2 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Nome3 on the higher side leaves Nome2 on Num1 − 1.
    /// </summary>
    private void Problema21()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + ", che è sul numero " + Num1.ToString().Trim() + ", è tra " + Nome2 + " e " + Nome3 + ". ";
        stVoce = stVoce + Nome3 + " è sul numero maggiore. ";
        stVoce = stVoce + "Su che numero è " + Nome2 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Behind means a lower number, so with Nome2 behind Nome1 the other neighbour, Nome3, is on
    /// Num1 + 1.
    /// </summary>
    private void Problema22()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Intorno a lui ci sono " + Nome2 + " e " + Nome3 + ". " + Nome2 + " è dietro a " + Nome1 + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// With Nome2 in front on Num1 + 1, the remaining neighbour Nome3 is on Num1 − 1.
    /// </summary>
    private void Problema23()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Intorno a lui ci sono " + Nome2 + " e " + Nome3 + ". " + Nome2 + " è davanti a  " + Nome1 + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// A chain of two steps forward. Nome1 is stated on Num1 − 1, Nome2 is implied on Num1, and
    /// Nome3 on Num1 + 1 is the answer: Nome1 on 5 gives 7. The bounds keep both ends of the chain
    /// on the line.
    /// </summary>
    private void Problema24()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + (Num1 - 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è davanti a " + Nome1 + " e " + Nome3 + " è davanti a " + Nome2 + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Chain going backward from Nome1 on Num1 + 1. Nome3 is on Num1, and Nome2, who is asked for,
    /// is on Num1 − 1: Nome1 on 9 gives 7.
    /// </summary>
    private void Problema25()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è dietro a " + Nome3 + " e " + Nome3 + " è dietro a " + Nome1 + ". ";
        stVoce = stVoce + "Su che numero è " + Nome2 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Nome3 is stated on Num1 + 1. Nome1 stands just behind it on Num1, and Nome2 just behind
    /// Nome1 on Num1 − 1, which is the answer.
    /// </summary>
    private void Problema26()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è davanti a " + Nome2 + " e dietro a " + Nome3 + ", che è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome2 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Mirror of Problema26: Nome3 is stated on Num1 − 1, Nome1 sits on Num1, and Nome2, in front
    /// of Nome1, is on Num1 + 1.
    /// </summary>
    private void Problema27()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = Nome1 + " è dietro a " + Nome2 + " e davanti a " + Nome3 + ", che è sul numero " + (Num1 - 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome2 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// The 'subito dopo' and 'subito prima' questions reuse the bounds of Problema11 and
    /// Problema12. The upper bound is lowered, or the lower bound raised, by one so that the
    /// one-step answer stays on the line.
    /// </summary>
    private void Problema28()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero che viene subito dopo. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema29()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero che viene subito prima. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    private void Problema30()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Marcella è sul numero subito dopo quello di Lino, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema31()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Marcella è sul numero subito prima di quello di Lino, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    private void Problema32()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero subito dopo quello di Marcella, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema33()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero subito prima di quello di Marcella, che è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// From Problema34 to Problema39, Num1 is drawn from numeroMinimo + 1 to numeroMassimo − 1
    /// whatever the direction. Some texts state Num1 + 1 and expect Num1: Problema35 with Num1 12
    /// says Lino is on 13 and expects 12.
    /// </summary>
    private void Problema34()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Marcella è sul numero maggiore. Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema35()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Marcella è sul numero minore. Lino è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1;
    }

    private void Problema36()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Lino è sul numero maggiore. Marcella è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema37()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Lino è sul numero minore. Marcella è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1;
    }

    private void Problema38()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Lino, che è sul numero minore, è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema39()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo);
        string stVoce = "Lino e Marcella sono su due numeri vicini. ";
        stVoce = stVoce + "Lino, che è sul numero maggiore, è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1;
    }

    /// <summary>
    /// Num1 is drawn from numeroMinimo to numeroMassimo − 3, so the far end Num1 + 3 is at most
    /// numeroMassimo. Two numbers lie strictly between the ends, and excluding Num1 + 1 leaves Num1
    /// + 2: ends 4 and 7, not on 5, give 6.
    /// </summary>
    private void Problema40()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra loro, ma non è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// Same ends as Problema40, but Num1 + 2 is the excluded number, so the answer is Num1 + 1.
    /// </summary>
    private void Problema41()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra loro, ma non è sul numero " + (Num1 + 2).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// The ends are stated in falling order; the excluded number and the answer match Problema40.
    /// </summary>
    private void Problema42()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra loro, ma non è sul numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// Falling-order version of Problema41: Num1 + 2 is excluded, so Num1 + 1 is expected.
    /// </summary>
    private void Problema43()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è tra loro, ma non è sul numero " + (Num1 + 2).ToString().Trim() + ". ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Of the two numbers between Num1 and Num1 + 3, the greater is Num1 + 2: ends 10 and 13 give
    /// 12.
    /// </summary>
    private void Problema44()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è sul numero maggiore dei due tra loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// Problema44 with the ends stated in falling order; the answer is still Num1 + 2.
    /// </summary>
    private void Problema45()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è sul numero maggiore dei due tra loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// The smaller of the two numbers between the ends is Num1 + 1: ends 13 and 10 give 11.
    /// </summary>
    private void Problema46()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è sul numero minore dei due tra loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema47()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(3);
        MescolaNomi();
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 2);
        string stVoce = Nome1 + " è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + Nome2 + " è sul numero " + (Num1 + 3).ToString().Trim() + ". ";
        stVoce = stVoce + Nome3 + " è sul numero minore dei due tra loro. ";
        stVoce = stVoce + "Su che numero è " + Nome3 + "?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Jump questions. A jump is one step, so one forward jump adds 1 and two add 2, and the upper
    /// bound drops by the number of jumps to keep the landing step on the line.
    /// </summary>
    private void Problema48()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Fa un salto in avanti. ";
        stVoce = stVoce + "Su che numero è ora Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    /// <summary>
    /// Num1 runs up to numeroMassimo − 2, so Num1 + 2 is at most numeroMassimo; on the 0–10 line,
    /// Num1 8 gives 10.
    /// </summary>
    private void Problema49()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Fa due salti in avanti. ";
        stVoce = stVoce + "Su che numero è ora Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// Num1 starts at numeroMinimo + 1 so one jump back lands no lower than numeroMinimo.
    /// </summary>
    private void Problema50()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Fa un salto indietro. ";
        stVoce = stVoce + "Su che numero è ora Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Num1 starts at numeroMinimo + 2 so that two jumps back land no lower than numeroMinimo; on
    /// the 0–10 line, Num1 2 gives 0.
    /// </summary>
    private void Problema51()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Fa due salti indietro. ";
        stVoce = stVoce + "Su che numero è ora Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    /// <summary>
    /// Problema52 to Problema63 repeat the one- and two-step cases as distances between Lino and
    /// Marcella, each using the same bounds as the matching jump question.
    /// </summary>
    private void Problema52()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è un numero più avanti. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema53()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è due numeri più avanti. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    private void Problema54()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è un numero più indietro. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    private void Problema55()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è due numeri più indietro. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    private void Problema56()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino, che è sul numero " + Num1.ToString().Trim() + ", è sul numero prima di Marcella. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema57()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino, che è sul numero " + Num1.ToString().Trim() + ", è due numeri prima di Marcella. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    private void Problema58()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino, che è sul numero " + Num1.ToString().Trim() + ", è sul numero dopo di Marcella. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    private void Problema59()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino, che è sul numero " + Num1.ToString().Trim() + ", è due numeri dopo Marcella. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    private void Problema60()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette un numero prima. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    private void Problema61()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette due numeri prima. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    private void Problema62()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette un numero dopo. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema63()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella si mette due numeri dopo. ";
        stVoce = stVoce + "Su che numero è Marcella?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// The answer is a count of jumps, not a position. Risultato is the fixed distance 1 whatever
    /// Num1 is, so going from 6 to 7 expects 1.
    /// </summary>
    private void Problema64()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Vuole raggiungere il numero " + (Num1 + 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti salti deve fare?";
        testoProblema.text = stVoce;
        Risultato = 1;
    }

    private void Problema65()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Vuole raggiungere il numero " + (Num1 + 2).ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti salti deve fare?";
        testoProblema.text = stVoce;
        Risultato = 2;
    }

    /// <summary>
    /// Moving backward still counts jumps as a positive number, so Risultato is 1, not −1.
    /// </summary>
    private void Problema66()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Vuole raggiungere il numero " + (Num1 - 1).ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti salti deve fare?";
        testoProblema.text = stVoce;
        Risultato = 1;
    }

    private void Problema67()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Vuole raggiungere il numero " + (Num1 - 2).ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti salti deve fare?";
        testoProblema.text = stVoce;
        Risultato = 2;
    }

    /// <summary>
    /// Distance two with Marcella on the larger number, so Lino is on Num1 − 2. Num1 starts at
    /// numeroMinimo + 2 to keep him on the line.
    /// </summary>
    private void Problema68()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Marcella e Lino sono a distanza di due numeri. Marcella, che è sul numero maggiore, è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su quale numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    /// <summary>
    /// Marcella on the smaller number puts Lino on Num1 + 2. Num1 stops at numeroMassimo − 2 so
    /// that number exists on the line.
    /// </summary>
    private void Problema69()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Marcella e Lino sono a distanza di due numeri. Marcella, che è sul numero minore, è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Su quale numero è Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// These questions ask where Lino came from, so the sign flips: a forward jump is undone by
    /// subtracting. Lino on 9 after one forward jump was on 8.
    /// </summary>
    private void Problema70()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 1, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Ha appena fatto un salto in avanti. ";
        stVoce = stVoce + "Su quale numero era prima Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 1;
    }

    /// <summary>
    /// Two forward jumps undone: on 9 he was on 7. Num1 starts at numeroMinimo + 2 so the earlier
    /// step is on the line.
    /// </summary>
    private void Problema71()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo + 2, numeroMassimo + 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Ha appena fatto due salti in avanti. ";
        stVoce = stVoce + "Su quale numero era prima Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 - 2;
    }

    /// <summary>
    /// After a backward jump the earlier step is one higher. Num1 stops at numeroMassimo − 1 so
    /// that Num1 + 1 is on the line.
    /// </summary>
    private void Problema72()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Ha appena fatto un salto indietro. ";
        stVoce = stVoce + "Su quale numero era prima Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 1;
    }

    private void Problema73()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo - 1);
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Ha appena fatto due salti indietro. ";
        stVoce = stVoce + "Su quale numero era prima Lino?";
        testoProblema.text = stVoce;
        Risultato = Num1 + 2;
    }

    /// <summary>
    /// Uses any two distinct numbers on the line. The direction word comes from their order, the
    /// step count from their difference, and the landing point Num2 is the answer: Num1 12 with
    /// Num2 5 says 7 steps backward and expects 5.
    /// </summary>
    private void Problema74()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        int Differenza = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi in avanti. ";
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi indietro. ";
        }
        stVoce = stVoce + "Su quale numero arriva Lino?";
        testoProblema.text = stVoce;
        Risultato = Num2;
    }

    /// <summary>
    /// Risultato is the absolute distance, found by subtracting the smaller number from the larger:
    /// Lino on 3 and Marcella on 11 expects 8. It is at least 1, since ImpostaDueNumeri keeps the
    /// two numbers apart.
    /// </summary>
    private void Problema75()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti passi deve fare Marcella per raggiungere Lino?";
        testoProblema.text = stVoce;
        if (Num1 < Num2) {
            Risultato = Num2 - Num1;
        } else {
            Risultato = Num1 - Num2;
        }
    }

    /// <summary>
    /// Same answer as Problema75; only who walks changes, and the distance is the same in either
    /// direction.
    /// </summary>
    private void Problema76()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti passi deve fare Lino per raggiungere Marcella?";
        testoProblema.text = stVoce;
        if (Num1 < Num2) {
            Risultato = Num2 - Num1;
        } else {
            Risultato = Num1 - Num2;
        }
    }

    /// <summary>
    /// Same numbers as Problema74 phrased as a question; the expected answer is still the landing
    /// point Num2.
    /// </summary>
    private void Problema77()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        int Differenza = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Dove arriva se fa " + Differenza.ToString().Trim() + " passi in avanti? ";
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Dove arriva se fa " + Differenza.ToString().Trim() + " passi indietro? ";
        }
        testoProblema.text = stVoce;
        Risultato = Num2;
    }

    /// <summary>
    /// Distance to a bare number instead of to Marcella, computed the same way as in Problema75.
    /// </summary>
    private void Problema78()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(1);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        stVoce = stVoce + "Quanti passi deve fare Lino per raggiungere il numero " + Num2.ToString().Trim() + "?";
        testoProblema.text = stVoce;
        if (Num1 < Num2) {
            Risultato = Num2 - Num1;
        } else {
            Risultato = Num1 - Num2;
        }
    }

    /// <summary>
    /// 'dopo' is used when Marcella's number is higher and 'prima' when it is lower, and her
    /// position Num2 is the answer. Lino on 10 with Marcella on 4 reads '6 passi prima' and expects
    /// 4.
    /// </summary>
    private void Problema79()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        ImpostaDueNumeri();
        string stVoce = "Lino è sul numero " + Num1.ToString().Trim() + ". ";
        int Differenza = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Marcella è " + Differenza.ToString().Trim() + " passi dopo. ";
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Marcella è " + Differenza.ToString().Trim() + " passi prima. ";
        }
        stVoce = stVoce + "Dove è Marcella? ";
        testoProblema.text = stVoce;
        Risultato = Num2;
    }

    /// <summary>
    /// Problema79 with the roles swapped: Num1 is Marcella's position and Num2, the answer, is
    /// Lino's.
    /// </summary>
    private void Problema80()
    {
        ImpostaPulsanti(false);
        ImpostaNumeroPersonaggi(2);
        ImpostaDueNumeri();
        string stVoce = "Marcella è sul numero " + Num1.ToString().Trim() + ". ";
        int Differenza = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Lino è " + Differenza.ToString().Trim() + " passi dopo. ";
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Lino è " + Differenza.ToString().Trim() + " passi prima. ";
        }
        stVoce = stVoce + "Dove è Lino? ";
        testoProblema.text = stVoce;
        Risultato = Num2;
    }

    /// <summary>
    /// Race question answered with the Lino (left) and Marcella (right) buttons. Each walker gets a
    /// distinct pair: the smaller number is the start, the difference is the step count, and the
    /// larger number is where that walker ends. Lino's end goes into PasseggiataMigliore and
    /// Marcella's into PasseggiataPeggiore; whoever ends higher is further ahead.
    /// </summary>
    private void Problema81()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino";
        testoDestra.text = "Marcella";
        // For the first pair only Num2 is redrawn until it differs, which keeps Lino's step count
        // at least 1.
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while(Num1 == Num2) {
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        string stVoce = "";
        int Differenza = 0;
        int PasseggiataMigliore = 0;
        int PasseggiataPeggiore = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Lino è sul numero " + Num1.ToString().Trim() + ". ";
            // With Num1 3 and Num2 9, Lino starts on 3, walks 6 steps and ends on 9.
            PasseggiataMigliore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Lino è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataMigliore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi in avanti. ";
        // Num1 and Num2 are reused for Marcella's pair, so after this point they no longer hold
        // Lino's numbers.
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        // Both numbers are redrawn while either equals Lino's arrival point, so Marcella cannot
        // end on the same step and the question "who is further ahead" has one answer.
        while (Num1 == Num2 || Num1 == PasseggiataMigliore || Num2 == PasseggiataMigliore) {
            Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        // Marcella's end is the larger of her two numbers, and neither of them can equal Lino's
        // end, so the two ends always differ. If Lino ends on 9 and Marcella draws 5 and 12, she
        // walks 7 steps to 12 and pulsanteEsatto becomes 2.
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Marcella è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi in avanti. ";
        stVoce = stVoce + "Chi è più avanti? ";
        testoProblema.text = stVoce;
        if (PasseggiataMigliore > PasseggiataPeggiore) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
    }

    /// <summary>
    /// Same race as Problema81, but the question asks who is further behind, so the comparison
    /// flips: Lino (1) is correct when his end is the smaller one.
    /// </summary>
    private void Problema82()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino";
        testoDestra.text = "Marcella";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2) {
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        string stVoce = "";
        int Differenza = 0;
        int PasseggiataMigliore = 0;
        int PasseggiataPeggiore = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Lino è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataMigliore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Lino è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataMigliore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi in avanti. ";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2 || Num1 == PasseggiataMigliore || Num2 == PasseggiataMigliore) {
            Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Marcella è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi in avanti. ";
        stVoce = stVoce + "Chi è più indietro? ";
        testoProblema.text = stVoce;
        // Lino ending on 9 and Marcella on 12 gives 1, because Lino is the one further back.
        if (PasseggiataMigliore < PasseggiataPeggiore) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
    }

    /// <summary>
    /// Backward race: each walker starts on the larger number of a pair and walks back to the
    /// smaller, which is stored as the end. PasseggiataMigliore and PasseggiataPeggiore therefore
    /// hold the lower numbers, and whoever ends higher is further ahead. Lino going 10 to 4 and
    /// Marcella going 8 to 6 leaves Marcella higher, so 2.
    /// </summary>
    private void Problema83()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino";
        testoDestra.text = "Marcella";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2) {
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        string stVoce = "";
        int Differenza = 0;
        int PasseggiataMigliore = 0;
        int PasseggiataPeggiore = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Lino è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataMigliore = Num1;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Lino è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataMigliore = Num2;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi indietro. ";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        // The redraw excludes Lino's end point, which here is the smaller number of his pair, so
        // Marcella's end, her smaller number, can never tie with his.
        while (Num1 == Num2 || Num1 == PasseggiataMigliore || Num2 == PasseggiataMigliore) {
            Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num1;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Marcella è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num2;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi indietro. ";
        stVoce = stVoce + "Chi è più avanti? ";
        testoProblema.text = stVoce;
        if (PasseggiataMigliore > PasseggiataPeggiore) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
    }

    /// <summary>
    /// Forward race computed exactly as in Problema82, with the wording 'passi avanti'. Lino (1) is
    /// correct when he ends lower than Marcella.
    /// </summary>
    private void Problema84()
    {
        ImpostaPulsanti(true);
        ImpostaNumeroPersonaggi(2);
        testoSinistra.text = "Lino";
        testoDestra.text = "Marcella";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2) {
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        string stVoce = "";
        int Differenza = 0;
        int PasseggiataMigliore = 0;
        int PasseggiataPeggiore = 0;
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Lino è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataMigliore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Lino è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataMigliore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi avanti. ";
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2 || Num1 == PasseggiataMigliore || Num2 == PasseggiataMigliore) {
            Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
        if (Num1 < Num2) {
            Differenza = Num2 - Num1;
            stVoce = stVoce + "Marcella è sul numero " + Num1.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num2;
        } else {
            Differenza = Num1 - Num2;
            stVoce = stVoce + "Marcella è sul numero " + Num2.ToString().Trim() + ". ";
            PasseggiataPeggiore = Num1;
        }
        stVoce = stVoce + "Fa " + Differenza.ToString().Trim() + " passi avanti. ";
        stVoce = stVoce + "Chi è più indietro? ";
        testoProblema.text = stVoce;
        if (PasseggiataMigliore < PasseggiataPeggiore) {
            pulsanteEsatto = 1;
        } else {
            pulsanteEsatto = 2;
        }
    }

    /// <summary>
    /// Imposta i valori casuali di numeri.
    /// Il Numero 1 ed il Numero 2 variano con valori casuali, ma il Numero 2 non può mai essere uguale al Numero 1.
    /// </summary>
    private void ImpostaDueNumeri()
    {
        // The int upper bound of Range is exclusive, so numeroMassimo + 1 lets both ends of the
        // line be drawn. The loop needs numeroMassimo > numeroMinimo: with only one number on the
        // line it could never find a second value.
        Num1 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        while (Num1 == Num2) {
            Num2 = UnityEngine.Random.Range(numeroMinimo, numeroMassimo + 1);
        }
    }

    private void MescolaNomi()
    {
        // Picks one of the six orderings of the three names with equal chance. Range(0, 6) yields
        // 0–5, and the default branch stands for 5. Only the names change; which characters are
        // visible is set separately by ImpostaNumeroPersonaggi.
        switch(UnityEngine.Random.Range(0, 6)) {
            case 0:
                Nome1 = "Lino";
                Nome2 = "Marcella";
                Nome3 = "Pinco Pinguino";
                break;
            case 1:
                Nome1 = "Lino";
                Nome2 = "Pinco Pinguino";
                Nome3 = "Marcella";
                break;
            case 2:
                Nome1 = "Marcella";
                Nome2 = "Pinco Pinguino";
                Nome3 = "Lino";
                break;
            case 3:
                Nome1 = "Marcella";
                Nome2 = "Lino";
                Nome3 = "Pinco Pinguino";
                break;
            case 4:
                Nome1 = "Pinco Pinguino";
                Nome2 = "Lino";
                Nome3 = "Marcella";
                break;
            default:
                Nome1 = "Pinco Pinguino";
                Nome2 = "Marcella";
                Nome3 = "Lino";
                break;
        }
    }

    /// <summary>
    /// Azione legata alla pressione di un pulsante sinistra o destra
    /// </summary>
    /// <param name="numPulsante">Numero del pulsante pigiato, 1 = Sinistra, 2 = Destra</param>
    public void ConfermaPulsante(int numPulsante)
    {
        // A correct choice locks both choice buttons so it cannot be counted twice, unlocks Avanti
        // after 0.3 s, stores the chosen label as the answer and closes the record. The early
        // return keeps the wrong-answer branch from running.
        if (numPulsante == pulsanteEsatto) {
            mioEsattoErrato.Esatto(false, false);
            buttonSinistra.interactable = false;
            buttonDestra.interactable = false;
            StartCoroutine(AttivaAvanti());
            if (numPulsante == 1) {
                ReportCorrente.Parametro1 = testoSinistra.text;
            } else {
                ReportCorrente.Parametro1 = testoDestra.text;
            }
            AggiungiRecordReport();
            return;
        }
        // A wrong choice leaves the buttons active for another try and appends the chosen label to
        // DescrErrori, with ' - ' between attempts; two wrong presses of No give 'No - No'.
        mioEsattoErrato.Errato();
        if (ReportCorrente.DescrErrori != "") {
            ReportCorrente.DescrErrori = ReportCorrente.DescrErrori + " - ";
        }
        if (numPulsante == 1) {
            ReportCorrente.DescrErrori = ReportCorrente.DescrErrori + testoSinistra.text;
        } else {
            ReportCorrente.DescrErrori = ReportCorrente.DescrErrori + testoDestra.text;
        }
    }

    /// <summary>
    /// Serve per confermare il risultato scelto
    /// </summary>
    public void ConfermaNumero()
    {
        // A blank or empty field is ignored. The text is expected to be digits only, since
        // int.Parse throws on anything else or on a value beyond the int range.
        string NumCorrente = inputFieldNumero.text.Trim();
        if (NumCorrente.Length > 0) {
            int NumImputato = int.Parse(NumCorrente);
            // On a match the field is locked and the keypad hidden, so the answer cannot be edited
            // while waiting for Avanti; ReimpostaOggetti undoes both for the next problem.
            if (NumImputato == Risultato) {
                mioEsattoErrato.Esatto(false, false);
                StartCoroutine(AttivaAvanti());
                // Risultato is stored instead of the typed text. They are equal as numbers, so a
                // typed '07' is recorded as '7'.
                ReportCorrente.Parametro1 = Risultato.ToString().Trim();
                buttonConferma.interactable = false;
                buttonElimina.interactable = false;
                inputFieldNumero.readOnly = true;
                PanelTastieraNumerica.SetActive(false);
                StartCoroutine(AttivaAvanti());
                mioInputNumerico.CasellaTestoColoraEsatto();
                AggiungiRecordReport();
            } else {
                // Wrong numbers are collected the same way as wrong button presses, giving for
                // example '12 - 14' after two misses, and the field stays editable for another
                // try.
                mioEsattoErrato.Errato();
                mioInputNumerico.CasellaTestoColoraErrato();
                if (ReportCorrente.DescrErrori != "") {
                    ReportCorrente.DescrErrori = ReportCorrente.DescrErrori + " - ";
                }
                ReportCorrente.DescrErrori = ReportCorrente.DescrErrori + NumImputato.ToString().Trim();
            }
        }
    }

    /// <summary>
    /// Riattiva il pulsante per il passaggio all'esercizio successivo.
    /// </summary>
    private IEnumerator AttivaAvanti()
    {
        yield return new WaitForSeconds(0.3f); //aspetta 0.3 secondi
        // Avanti unlocks only after the wait, so the next problem cannot be requested in the same
        // instant the answer is confirmed.
        buttonAvanti.interactable = true;
    }

    /// <summary>
    /// Aggiunge il record all'elenco per la stampa del riepilogo.
    /// </summary>
    private void AggiungiRecordReport()
    {
        // The question text is captured at the moment of the correct answer and copied, with the
        // answer and any accumulated errors, into a new list entry. The entry is then filled
        // through the last index, which is the one just added.
        ReportCorrente.Consegna = testoProblema.text;
        ListaReport.Add(new ReportEsercizio());
        ListaReport [ListaReport.Count - 1].Consegna = ReportCorrente.Consegna;
        ListaReport [ListaReport.Count - 1].Parametro1 = ReportCorrente.Parametro1;
        ListaReport [ListaReport.Count - 1].DescrErrori = ReportCorrente.DescrErrori;
        // ReportCorrente is blanked so the next problem starts with no errors carried over;
        // without this, ConfermaPulsante and ConfermaNumero would append to the previous problem's
        // DescrErrori.
        ReportCorrente.Consegna = "";
        ReportCorrente.Parametro1 = "";
        ReportCorrente.DescrErrori = "";
    }

    /// <summary>
    /// Pulisce il campo di testo del risultato immesso.
    /// </summary>
    public void Cestina()
    {
        // Clears the typed answer, puts focus back on the field and returns its background to
        // white.
        inputFieldNumero.text = "";
        inputFieldNumero.Select();
        inputFieldNumero.image.color = Color.white;
    }

    /// <summary>
    /// Avvia la sintesi vocale
    /// </summary>
    public void Parla()
    {
        // Reads the current question aloud; the text is whatever the last Problema method wrote
        // into testoProblema.
        SintesiVocale.Parla(testoProblema.text);
    }

    /// <summary>
    /// Avvia la stampa del report.
    /// </summary>
    public void AvviaStampa()
    {
        // Builds a three-column table (question, answer, errors) with widths 450, 85 and 85: a
        // header row first, then one row per ListaReport entry in the order answered. The question
        // column uses InserisciCellaTesto and the other two are centered. Problems never answered
        // correctly have no entry.
        MioStampaReport.CreaPDF(true);
        float[] LarghezzaColonne = {450.0f, 85.0f, 85.0f};
        MioStampaReport.PreparaTabella(3, LarghezzaColonne);
        MioStampaReport.InserisciCellaTestoCentrato("Problema", true);
        MioStampaReport.InserisciCellaTestoCentrato("Risultato", true);
        MioStampaReport.InserisciCellaTestoCentrato("Errori", true);
        for (int i = 0; i < ListaReport.Count; i++) {
            MioStampaReport.InserisciCellaTesto(ListaReport [i].Consegna, false);
            MioStampaReport.InserisciCellaTestoCentrato(ListaReport [i].Parametro1, false);
            MioStampaReport.InserisciCellaTestoCentrato(ListaReport [i].DescrErrori, false);
        }
        MioStampaReport.CompletaDocumento();
    }


}
