// Stand-in per il motore Unity: non è il motore, ma ne fa la parte che gli script di src/ usano
// (oggetti, componenti, gerarchia e ciclo di vita). Nessun disegno, fisica o suono.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in memory: a GameObject holds a component list headed by its
    /// Transform, Transforms keep parent and child lists while Motore keeps the roots, and
    /// Instantiate, Destroy, SetActive, SetParent, AddComponent and StartCoroutine hand their
    /// effects to Motore through calls such as Sveglia, CambioAttivazione, Attiva and Avanza.
    /// </summary>
    public class Object
    {
        string nomeOggetto = "";
        internal bool distrutto;

        public virtual string name
        {
            get { return nomeOggetto; }
            set { nomeOggetto = value; }
        }

        // Un oggetto distrutto vale null e false, come nel motore.
        public static implicit operator bool(Object oggetto)
        {
            return !(oggetto is null) && !oggetto.distrutto;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNullo = !a, bNullo = !b;
            if (aNullo || bNullo)
            {
                return aNullo && bNullo;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object altro)
        {
            return altro is Object o ? this == o : altro == null && !this;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        /// <summary>
        /// La copia di un GameObject o del GameObject di un componente, con i figli e tutti i
        /// componenti; i campi che puntano dentro l'albero copiato puntano alle copie.
        /// </summary>
        public static T Instantiate<T>(T originale, Transform genitore = null) where T : Object
        {
            GameObject radice = originale is Component c ? c.gameObject : (GameObject)(Object)originale;
            var mappa = new Dictionary<Object, Object>();
            GameObject copia;
            using (Motore.Sospendi())
            {
                copia = CopiaAlbero(radice, mappa);
                foreach (var coppia in mappa.ToList())
                {
                    if (coppia.Key is Component comp && !(comp is Transform))
                    {
                        CopiaCampi(comp, (Component)coppia.Value, mappa);
                    }
                }
                copia.name = radice.name + "(Clone)";
                copia.transform.SetParent(genitore, false);
            }
            Motore.Attiva(copia);
            return (T)mappa[originale];
        }

        static GameObject CopiaAlbero(GameObject originale, Dictionary<Object, Object> mappa)
        {
            var copia = new GameObject(originale.name);
            copia.tag = originale.tag;
            copia.attivo = originale.attivo;
            copia.transform.localPosition = originale.transform.localPosition;
            copia.transform.localScale = originale.transform.localScale;
            mappa[originale] = copia;
            mappa[originale.transform] = copia.transform;
            foreach (Component comp in originale.componenti.Where(c => !(c is Transform)))
            {
                var nuovo = (Component)Activator.CreateInstance(comp.GetType(), true);
                nuovo.gameObject = copia;
                copia.componenti.Add(nuovo);
                mappa[comp] = nuovo;
            }
            foreach (Transform figlio in originale.transform)
            {
                CopiaAlbero(figlio.gameObject, mappa).transform.SetParent(copia.transform, false);
            }
            return copia;
        }

        /// <summary>
        /// Copies every instance field, private and unserialized ones included, whereas Unity's
        /// Instantiate copies only serialized fields; non-Object references stay shared with the
        /// original, where Unity copies serialized lists and arrays.
        /// </summary>
        static void CopiaCampi(Component da, Component a, Dictionary<Object, Object> mappa)
        {
            for (Type t = da.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object valore = campo.GetValue(da);
                    if (valore is Object o && mappa.TryGetValue(o, out Object copia))
                    {
                        valore = copia;
                    }
                    campo.SetValue(a, valore);
                }
            }
        }

        /// <summary>
        /// Ha effetto alla fine del fotogramma.
        /// </summary>
        public static void Destroy(Object oggetto)
        {
            if (oggetto is GameObject go)
            {
                Motore.daDistruggere.Add(go);
            }
        }

        /// <summary>
        /// A component argument throws InvalidCastException here, while Unity accepts a component
        /// and acts on its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object oggetto)
        {
            Transform t = ((GameObject)oggetto).transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            t.gameObject.mantieni = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Motore.Attivi().Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componenti = new List<Component>();
        internal bool attivo = true;
        internal bool mantieni;

        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>
        /// Entra nella scena attiva come oggetto radice.
        /// </summary>
        public GameObject(string nome)
        {
            name = nome;
            transform = new Transform();
            transform.gameObject = this;
            componenti.Add(transform);
            Motore.radici.Add(this);
        }

        public bool activeSelf
        {
            get { return attivo; }
        }

        public bool activeInHierarchy
        {
            get { return attivo && !distrutto && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool valore)
        {
            if (attivo == valore)
            {
                return;
            }
            bool prima = activeInHierarchy;
            attivo = valore;
            Motore.CambioAttivazione(this, prima);
        }

        public bool CompareTag(string etichetta)
        {
            return tag == etichetta;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type tipo)
        {
            foreach (RequireComponent richiesto in tipo.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!componenti.Any(c => richiesto.tipo.IsInstanceOfType(c)))
                {
                    AddComponent(richiesto.tipo);
                }
            }
            var nuovo = (Component)Activator.CreateInstance(tipo, true);
            nuovo.gameObject = this;
            componenti.Add(nuovo);
            if (nuovo is MonoBehaviour mb && activeInHierarchy && !Motore.sospeso)
            {
                Motore.Sveglia(mb);
            }
            return nuovo;
        }

        public T GetComponent<T>()
        {
            return componenti.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var trovati = new List<T>();
            Raccogli(this, includeInactive, trovati);
            return trovati.ToArray();
        }

        static void Raccogli<T>(GameObject go, bool ancheInattivi, List<T> trovati)
        {
            if (!ancheInattivi && !go.activeInHierarchy)
            {
                return;
            }
            trovati.AddRange(go.componenti.OfType<T>());
            foreach (Transform figlio in go.transform)
            {
                Raccogli(figlio.gameObject, ancheInattivi, trovati);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (t.gameObject.activeInHierarchy && t.GetComponent<T>() is T trovato)
                {
                    return trovato;
                }
            }
            return default;
        }

        /// <summary>
        /// Chiama il metodo con quel nome, anche privato, su ogni MonoBehaviour dell'oggetto e poi
        /// di ogni antenato.
        /// </summary>
        public void SendMessageUpwards(string nomeMetodo, object valore = null, SendMessageOptions opzioni = SendMessageOptions.RequireReceiver)
        {
            bool ricevuto = false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (MonoBehaviour mb in t.gameObject.componenti.OfType<MonoBehaviour>().ToList())
                {
                    MethodInfo metodo = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == nomeMetodo && m.GetParameters().Length <= 1);
                    if (metodo != null)
                    {
                        metodo.Invoke(mb, metodo.GetParameters().Length == 0 ? null : new[] { valore });
                        ricevuto = true;
                    }
                }
            }
            if (!ricevuto && opzioni == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + nomeMetodo + " non ha ricevitori.");
            }
        }

        public void SendMessageUpwards(string nomeMetodo, SendMessageOptions opzioni)
        {
            SendMessageUpwards(nomeMetodo, null, opzioni);
        }

        /// <summary>
        /// Un oggetto attivo con quel nome, in qualunque punto delle scene caricate.
        /// </summary>
        public static GameObject Find(string nome)
        {
            return Motore.Attivi().FirstOrDefault(go => go.name == nome);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public bool CompareTag(string etichetta)
        {
            return gameObject.CompareTag(etichetta);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        public void SendMessageUpwards(string nomeMetodo, object valore = null, SendMessageOptions opzioni = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessageUpwards(nomeMetodo, valore, opzioni);
        }

        public void SendMessageUpwards(string nomeMetodo, SendMessageOptions opzioni)
        {
            gameObject.SendMessageUpwards(nomeMetodo, null, opzioni);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> figli = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Parent scale is not applied: a parent at (10,0,0) scaled 2 with localPosition (1,0,0)
        /// gives (11,0,0) here, where Unity gives (12,0,0).
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void SetParent(Transform nuovo, bool worldPositionStays = true)
        {
            Vector3 posizione = position;
            bool prima = gameObject.activeInHierarchy;
            if (parent == null)
            {
                Motore.radici.Remove(gameObject);
            }
            else
            {
                parent.figli.Remove(this);
            }
            parent = nuovo;
            if (nuovo == null)
            {
                Motore.radici.Add(gameObject);
            }
            else
            {
                nuovo.figli.Add(this);
            }
            if (worldPositionStays)
            {
                position = posizione;
            }
            Motore.CambioAttivazione(gameObject, prima);
        }

        internal void Stacca()
        {
            if (parent == null)
            {
                Motore.radici.Remove(gameObject);
            }
            else
            {
                parent.figli.Remove(this);
            }
        }

        /// <summary>
        /// Un figlio diretto con quel nome, anche inattivo.
        /// </summary>
        public Transform Find(string nome)
        {
            return figli.FirstOrDefault(f => f.name == nome);
        }

        /// <summary>
        /// A root object is left where it is, while Unity moves it to the end of the scene's root
        /// order.
        /// </summary>
        public void SetAsLastSibling()
        {
            List<Transform> fratelli = parent == null ? null : parent.figli;
            if (fratelli != null)
            {
                fratelli.Remove(this);
                fratelli.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return figli.ToList().GetEnumerator();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool svegliato, avviato;
        internal readonly List<Coroutine> coroutine = new List<Coroutine>();

        /// <summary>
        /// Esegue subito la coroutine fino al primo yield.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var nuova = new Coroutine { routine = routine, proprietario = this };
            coroutine.Add(nuova);
            Motore.Avanza(nuova);
            return nuova;
        }

        public void StopAllCoroutines()
        {
            coroutine.Clear();
        }
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour proprietario;
        internal int fotogramma;
        internal double scadenza;
        internal bool fineFotogramma;
    }
}
