// Stand-in for the Unity player (UnityEngine): the frame loop, messages sent by name, coroutines,
// plain box physics and scene loading. The host registers a builder per scene in Scenes, loads one
// and calls Frame; this is no engine, only what the game's scripts need to run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs scenes as a fixed-step loop: Load builds a registered scene and wakes its components,
    /// and each Frame starts new ones, sends FixedUpdate and Update by reflection, steps
    /// coroutines, moves bodies, pairs boxes and destroys due objects, then loads any scene queued
    /// for the frame's end.
    /// </summary>
    public static class Player
    {
        class Rotina { public MonoBehaviour dono; public IEnumerator passos; public float ate; }

        const float folgaContato = 0.01f;
        public static readonly Dictionary<string, Action> Scenes = new();
        internal static readonly List<GameObject> cena = new();
        internal static readonly List<(GameObject obj, float t)> destruir = new();
        static readonly List<Rotina> rotinas = new();
        static HashSet<(Collider, Collider)> contatos = new();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new();
        internal static bool carregando;
        internal static string cenaAtiva, cenaPendente;

        /// <summary>Destroys the current scene and builds the named one, then wakes what is active.</summary>
        public static void Load(string nome)
        {
            cena.ForEach(g => g.destruido = true);
            cena.Clear(); destruir.Clear(); rotinas.Clear(); contatos.Clear();
            cenaAtiva = nome;
            carregando = true;
            Scenes[nome]();
            carregando = false;
            foreach (var c in Ativos()) Acordar(c);
        }

        /// <summary>Keeps a built object out of the scene, as a prefab: no messages, not found.</summary>
        public static GameObject Prefab(GameObject g)
        {
            cena.Remove(g);
            return g;
        }

        public static void Press(KeyCode key) => Input.teclas.Add(key);

        public static void Frame()
        {
            // Each frame advances a fixed 0.02 s scaled by timeScale and runs FixedUpdate once,
            // unlike Unity, where deltaTime follows real frame time and FixedUpdate may run zero
            // or several times a frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var c in Ativos())
                if (!c.iniciou && c.gameObject.activeInHierarchy) { c.iniciou = true; Enviar(c, "Start"); }
            if (Time.timeScale > 0)
            {
                Mensagem("FixedUpdate");
                Fisica();
            }
            Mensagem("Update");
            PararRotinasInativas();
            foreach (var r in rotinas.ToList())
                if (rotinas.Contains(r) && Time.time >= r.ate) Avancar(r);
            foreach (var d in destruir.Where(d => Time.time >= d.t).ToList())
            {
                destruir.Remove(d);
                foreach (var g in cena.Where(g => g.DescendeDe(d.obj)).ToList()) { g.destruido = true; cena.Remove(g); }
            }
            Input.teclas.Clear();
            if (cenaPendente != null)
            {
                var nome = cenaPendente;
                cenaPendente = null;
                Load(nome);
            }
        }

        static List<Component> Ativos() => cena.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes).ToList();

        static void Mensagem(string nome)
        {
            foreach (var c in Ativos())
                if (c.iniciou && c.gameObject.activeInHierarchy) Enviar(c, nome);
        }

        static void Enviar(Component c, string nome, object arg = null)
        {
            var tipo = c.GetType();
            if (!metodos.TryGetValue((tipo, nome), out var m))
                metodos[(tipo, nome)] = m = tipo.GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length > 0 ? new[] { arg } : null, null);
        }

        internal static void Acordar(Component c)
        {
            if (!c.acordou) { c.acordou = true; Enviar(c, "Awake"); }
            Enviar(c, "OnEnable");
        }

        internal static void Ativacao(GameObject g, bool ativo)
        {
            // Deactivation only stops coroutines and sends no OnDisable, unlike Unity, which calls
            // OnDisable on enabled scripts.
            if (!ativo) PararRotinasInativas();
            else if (!carregando && cena.Contains(g))
                foreach (var c in cena.Where(o => o.activeInHierarchy && o.DescendeDe(g)).SelectMany(o => o.componentes).ToList())
                    Acordar(c);
        }

        /// <summary>Coroutines stop when their object is deactivated or destroyed.</summary>
        static void PararRotinasInativas() => rotinas.RemoveAll(r => !r.dono || !r.dono.gameObject.activeInHierarchy);

        internal static GameObject Clonar(GameObject original, Vector3 posicao, Quaternion rotacao)
        {
            var g = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
            g.transform.position = posicao;
            g.transform.rotation = rotacao;
            foreach (var c in original.componentes.Skip(1))
            {
                var copia = c.Copiar();
                copia.gameObject = g;
                copia.acordou = copia.iniciou = false;
                g.componentes.Add(copia);
            }
            if (!carregando && g.activeInHierarchy) g.componentes.ToList().ForEach(Acordar);
            return g;
        }

        internal static void IniciarRotina(MonoBehaviour dono, IEnumerator passos) =>
            Avancar(new Rotina { dono = dono, passos = passos });

        static void Avancar(Rotina r)
        {
            rotinas.Remove(r);
            if (!r.passos.MoveNext()) return;
            r.ate = Time.time + (r.passos.Current is WaitForSeconds w ? w.segundos : 0);
            rotinas.Add(r);
        }

        /// <summary>
        /// Moves each body by its velocity, then compares every pair of boxes of which one has a body:
        /// a trigger that starts overlapping sends OnTriggerEnter both ways; solid boxes that touch
        /// (within a small tolerance) send OnCollisionEnter/Exit and the body is pushed out.
        /// </summary>
        static void Fisica()
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody>())
            {
                if (rb.useGravity) rb.velocity += Physics.gravity * Time.deltaTime;
                rb.transform.position += rb.velocity * Time.deltaTime;
            }
            var caixas = Object.FindObjectsOfType<BoxCollider>();
            var agora = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < caixas.Length; i++)
                for (int j = i + 1; j < caixas.Length; j++)
                {
                    BoxCollider a = caixas[i], b = caixas[j];
                    if (!a.GetComponent<Rigidbody>()) (a, b) = (b, a);
                    if (!a.GetComponent<Rigidbody>() || a.gameObject == b.gameObject) continue;
                    bool gatilho = a.isTrigger || b.isTrigger;
                    Vector3 entrada = default;
                    for (int k = 0; k < 3; k++)
                        entrada[k] = (a.size[k] + b.size[k]) / 2 - Math.Abs(a.transform.position[k] - b.transform.position[k]);
                    float folga = gatilho ? 0 : folgaContato;
                    if (entrada.x <= -folga || entrada.y <= -folga || entrada.z <= -folga) continue;
                    agora.Add((a, b));
                    if (!gatilho) Separar(a, b, entrada);
                    if (contatos.Contains((a, b))) continue;
                    // Only OnTriggerEnter is sent for triggers; Unity also sends OnTriggerStay,
                    // OnTriggerExit and OnCollisionStay.
                    if (gatilho) { Enviar2(a, b, "OnTriggerEnter", b, a); continue; }
                    Enviar2(a, b, "OnCollisionEnter", new Collision(b.gameObject), new Collision(a.gameObject));
                }
            foreach (var (a, b) in contatos.Except(agora))
                if (!a.isTrigger && !b.isTrigger && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
                    Enviar2(a, b, "OnCollisionExit", new Collision(b.gameObject), new Collision(a.gameObject));
            contatos = agora;
        }

        static void Enviar2(Collider a, Collider b, string nome, object paraA, object paraB)
        {
            foreach (var c in a.gameObject.componentes.ToList()) Enviar(c, nome, paraA);
            foreach (var c in b.gameObject.componentes.ToList()) Enviar(c, nome, paraB);
        }

        /// <summary>Pushes a's body out of b along the axis of least overlap and stops it on that axis.</summary>
        static void Separar(Collider a, Collider b, Vector3 entrada)
        {
            int eixo = entrada.x < entrada.y ? (entrada.x < entrada.z ? 0 : 2) : (entrada.y < entrada.z ? 1 : 2);
            if (entrada[eixo] <= 0) return;
            var rb = a.GetComponent<Rigidbody>();
            float lado = a.transform.position[eixo] >= b.transform.position[eixo] ? 1 : -1;
            var p = a.transform.position;
            p[eixo] += lado * entrada[eixo];
            a.transform.position = p;
            var v = rb.velocity;
            if (v[eixo] * lado < 0) v[eixo] = 0;
            rb.velocity = v;
        }
    }
}
