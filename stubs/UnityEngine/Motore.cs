// Stand-in per il motore Unity: il ciclo dei fotogrammi, le coroutine e il caricamento delle
// scene, che qui sono costruite in codice da chi ospita gli script (avvio/ e i test).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// La parte del motore che il programma ospite comanda: registra le scene in ordine di build
    /// ed esegue un fotogramma alla volta.
    /// </summary>
    public static class Motore
    {
        public const float Passo = 1f / 60f;

        internal static readonly List<GameObject> radici = new List<GameObject>();
        internal static readonly List<GameObject> daDistruggere = new List<GameObject>();
        static readonly List<KeyValuePair<string, Action>> scene = new List<KeyValuePair<string, Action>>();
        internal static SceneManagement.Scene scenaAttiva;
        internal static int scenaDaCaricare = -1;
        static int fotogramma, sospensioni;
        static bool inFotogramma;
        internal static double tempo;

        internal static bool sospeso
        {
            get { return sospensioni > 0; }
        }

        /// <summary>
        /// Aggiunge una scena in fondo all'ordine di build; costruisci ne crea gli oggetti.
        /// </summary>
        public static void RegistraScena(string nome, Action costruisci)
        {
            scene.Add(new KeyValuePair<string, Action>(nome, costruisci));
        }

        /// <summary>
        /// Un oggetto fuori dalle scene, come un prefab del progetto: si copia con Instantiate e
        /// non viene distrutto al cambio di scena.
        /// </summary>
        public static GameObject Prefab(string nome)
        {
            var prefab = new GameObject(nome);
            radici.Remove(prefab);
            return prefab;
        }

        internal static int IndiceScena(string nome)
        {
            return scene.FindIndex(s => s.Key == nome);
        }

        /// <summary>
        /// Distrugge ogni oggetto e dimentica le scene, il tempo e i fotogrammi.
        /// </summary>
        public static void Azzera()
        {
            foreach (GameObject go in radici.ToList())
            {
                Distruggi(go);
            }
            scene.Clear();
            daDistruggere.Clear();
            scenaDaCaricare = -1;
            fotogramma = 0;
            tempo = 0;
        }

        /// <summary>
        /// Un fotogramma: Start dei componenti nuovi, Update, le coroutine in scadenza, poi la fine
        /// del fotogramma (WaitForEndOfFrame, le distruzioni e il caricamento di una scena).
        /// </summary>
        public static void EseguiFotogramma()
        {
            fotogramma++;
            tempo += Passo;
            inFotogramma = true;
            foreach (MonoBehaviour mb in Comportamenti().Where(m => m.svegliato && !m.avviato))
            {
                mb.avviato = true;
                Chiama(mb, "Start");
            }
            foreach (MonoBehaviour mb in Comportamenti().Where(m => m.avviato))
            {
                if (mb.gameObject.activeInHierarchy)
                {
                    Chiama(mb, "Update");
                }
            }
            AvanzaCoroutine(c => !c.fineFotogramma && c.fotogramma <= fotogramma && tempo >= c.scadenza - 1e-6);
            inFotogramma = false;
            AvanzaCoroutine(c => c.fineFotogramma && c.fotogramma <= fotogramma);
            foreach (GameObject go in daDistruggere.ToList())
            {
                Distruggi(go);
            }
            daDistruggere.Clear();
            if (scenaDaCaricare >= 0)
            {
                CaricaScena(scenaDaCaricare);
            }
        }

        static void AvanzaCoroutine(Func<Coroutine, bool> pronta)
        {
            foreach (Coroutine c in Comportamenti().SelectMany(m => m.coroutine).ToList())
            {
                if (c.proprietario.coroutine.Contains(c) && c.proprietario.gameObject.activeInHierarchy && pronta(c))
                {
                    Avanza(c);
                }
            }
        }

        static void CaricaScena(int indice)
        {
            scenaDaCaricare = -1;
            foreach (GameObject go in radici.Where(r => !r.mantieni).ToList())
            {
                Distruggi(go);
            }
            scenaAttiva = new SceneManagement.Scene(scene[indice].Key, indice);
            Debug.Log("Scena " + scenaAttiva.name);
            List<GameObject> prima = radici.ToList();
            using (Sospendi())
            {
                scene[indice].Value();
            }
            foreach (GameObject go in radici.Except(prima).ToList())
            {
                Attiva(go);
            }
        }

        /// <summary>
        /// Gli oggetti attivi delle scene caricate, in ordine di gerarchia.
        /// </summary>
        internal static List<GameObject> Attivi()
        {
            var attivi = new List<GameObject>();
            foreach (GameObject go in radici.ToList())
            {
                Visita(go, attivi);
            }
            return attivi;
        }

        static void Visita(GameObject go, List<GameObject> attivi)
        {
            if (go.activeInHierarchy)
            {
                attivi.Add(go);
                foreach (Transform figlio in go.transform)
                {
                    Visita(figlio.gameObject, attivi);
                }
            }
        }

        static List<MonoBehaviour> Comportamenti()
        {
            return Attivi().SelectMany(go => go.componenti.OfType<MonoBehaviour>()).ToList();
        }

        internal static IDisposable Sospendi()
        {
            sospensioni++;
            return new Sospensione();
        }

        sealed class Sospensione : IDisposable
        {
            public void Dispose()
            {
                sospensioni--;
            }
        }

        internal static void Sveglia(MonoBehaviour mb)
        {
            if (!mb.svegliato)
            {
                mb.svegliato = true;
                Chiama(mb, "Awake");
            }
            if (mb.gameObject.activeInHierarchy)
            {
                Chiama(mb, "OnEnable");
            }
        }

        /// <summary>
        /// Awake (la prima volta) e OnEnable su un oggetto diventato attivo e sui suoi figli attivi.
        /// </summary>
        internal static void Attiva(GameObject go)
        {
            if (sospeso || !go.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour mb in go.componenti.OfType<MonoBehaviour>().ToList())
            {
                Sveglia(mb);
            }
            foreach (Transform figlio in go.transform)
            {
                Attiva(figlio.gameObject);
            }
        }

        static void Disattiva(GameObject go)
        {
            foreach (MonoBehaviour mb in go.componenti.OfType<MonoBehaviour>().Where(m => m.svegliato).ToList())
            {
                mb.coroutine.Clear();
                Chiama(mb, "OnDisable");
            }
            foreach (Transform figlio in go.transform)
            {
                if (figlio.gameObject.attivo)
                {
                    Disattiva(figlio.gameObject);
                }
            }
        }

        internal static void CambioAttivazione(GameObject go, bool prima)
        {
            if (sospeso || prima == go.activeInHierarchy)
            {
                return;
            }
            if (prima)
            {
                Disattiva(go);
            }
            else
            {
                Attiva(go);
            }
        }

        static void Distruggi(GameObject go)
        {
            if (go.distrutto)
            {
                return;
            }
            bool attivo = go.activeInHierarchy;
            go.attivo = false;
            if (attivo)
            {
                Disattiva(go);
            }
            go.transform.Stacca();
            Segna(go);
        }

        static void Segna(GameObject go)
        {
            go.distrutto = true;
            foreach (Component c in go.componenti)
            {
                c.distrutto = true;
            }
            foreach (Transform figlio in go.transform.figli)
            {
                Segna(figlio.gameObject);
            }
        }

        /// <summary>
        /// Porta avanti la coroutine fino al prossimo yield e segna quando riprenderà.
        /// </summary>
        internal static void Avanza(Coroutine c)
        {
            bool continua;
            try
            {
                continua = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                continua = false;
            }
            if (!continua)
            {
                c.proprietario.coroutine.Remove(c);
                return;
            }
            object attesa = c.routine.Current;
            c.fineFotogramma = attesa is WaitForEndOfFrame;
            c.fotogramma = fotogramma + (c.fineFotogramma && inFotogramma ? 0 : 1);
            c.scadenza = attesa is WaitForSeconds w ? tempo + w.secondi : 0;
        }

        static void Chiama(MonoBehaviour mb, string nomeMetodo)
        {
            MethodInfo metodo = mb.GetType().GetMethod(nomeMetodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                metodo?.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string nome, int indice)
        {
            name = nome;
            buildIndex = indice;
        }

        public string name { get; }
        public int buildIndex { get; }

        /// <summary>
        /// Gli oggetti radice di tutte le scene caricate.
        /// </summary>
        public GameObject[] GetRootGameObjects()
        {
            return Motore.radici.ToArray();
        }
    }

    /// <summary>
    /// Il caricamento ha effetto alla fine del fotogramma.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string nome)
        {
            int indice = Motore.IndiceScena(nome);
            if (indice < 0)
            {
                Debug.LogError("La scena '" + nome + "' non è registrata.");
                return;
            }
            LoadScene(indice);
        }

        public static void LoadScene(int indice)
        {
            Motore.scenaDaCaricare = indice;
        }

        public static Scene GetActiveScene()
        {
            return Motore.scenaAttiva;
        }
    }
}
