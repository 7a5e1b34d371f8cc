// Stand-in for the Unity engine (UnityEngine): objects, components, the transform and coroutines,
// plainly, so that the game's scripts run on machines without Unity. Only the members called.
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal virtual bool vivo => true;

        public static implicit operator bool(Object o) => o != null && o.vivo;

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.position, original.transform.rotation);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            Player.Clonar(original, position, rotation);

        public static void Destroy(GameObject obj, float t = 0) => Player.destruir.Add((obj, Time.time + t));

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Player.cena.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes.Prepend<Object>(g)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new();
        internal bool destruido;
        internal override bool vivo => !destruido;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.cena.Add(this);
        }

        /// <summary>
        /// Unity throws for a tag that is not defined; this stub gives null, as it does for any tag
        /// that no active object carries.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            FindObjectsOfType<GameObject>().FirstOrDefault(g => g.CompareTag(tag));

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            componentes.Add(c);
            if (!Player.carregando && Player.cena.Contains(this) && activeInHierarchy) Player.Acordar(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            Player.Ativacao(this, value);
        }

        internal bool DescendeDe(GameObject g)
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject == g) return true;
            return false;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool vivo => gameObject;
        internal bool acordou, iniciou;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        internal Component Copiar() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Player.IniciarRotina(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)GetType()
            .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Position and rotation in world space; rotations are kept as Euler angles and added.</summary>
    public class Transform : Component
    {
        /// <summary>
        /// A plain stored value: unlike in Unity, moving a parent does not move its children.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Transform parent { get; set; }

        /// <summary>
        /// relativeTo is ignored and the angles are simply added, where Unity rotates about local
        /// or world axes.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) =>
            rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) => segundos = seconds;
    }

    public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }

    /// <summary>
    /// Does nothing here, unlike Unity, which adds the named component along with the one that
    /// requires it.
    /// </summary>
    public class RequireComponent : System.Attribute { public RequireComponent(System.Type type) { } }
}
