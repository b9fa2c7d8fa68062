// Stand-in for the Unity engine: only the members that the game's scripts and the example (ejemplo/) call,
// with Unity's behaviour where the scripts rely on it. It draws nothing; the example plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        // A hidden parent hides its children.
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        private readonly List<Component> componentes = new List<Component>();

        // As in Unity, an object made with a RectTransform among its components is a UI object.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type tipo in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(tipo);
        }

        public GameObject gameObject => this;

        public void SetActive(bool value) { activeSelf = value; }

        public Component AddComponent(Type componentType)
        {
            var componente = (Component)Activator.CreateInstance(componentType);
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => componentes.OfType<T>().ToArray();

        // The object itself first, then its children.
        public T GetComponentInChildren<T>()
        {
            T propio = GetComponent<T>();
            if (propio != null) return propio;
            foreach (Transform hijo in transform)
            {
                T encontrado = hijo.gameObject.GetComponentInChildren<T>();
                if (encontrado != null) return encontrado;
            }
            return default;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component, IEnumerable
    {
        private Transform padre;
        private readonly List<Transform> hijos = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localPosition;

        public Transform parent
        {
            get => padre;
            set
            {
                padre?.hijos.Remove(this);
                padre = value;
                padre?.hijos.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => hijos.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
    }

    public enum TextAnchor { MiddleCenter, MiddleRight }

    public class Sprite
    {
        public string name;
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public static class Random
    {
        private static readonly System.Random generador = new System.Random();

        // The upper bound is excluded; Range(a, a) gives a.
        public static int Range(int minInclusive, int maxExclusive) => generador.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        // Set by the start before each frame.
        public static float deltaTime { get; set; }
    }

    public static class Application
    {
        public static bool pidioSalir;

        public static void Quit() { pidioSalir = true; }
    }

    // Kept in a file of the working folder, so that the group reports outlive the run as they do on a device.
    public static class PlayerPrefs
    {
        private const string archivo = "PlayerPrefs.json";

        private static Dictionary<string, string> Leer() =>
            File.Exists(archivo) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(archivo)) : new Dictionary<string, string>();

        public static string GetString(string key) => Leer().TryGetValue(key, out string valor) ? valor : string.Empty;

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> valores = Leer();
            valores[key] = value;
            File.WriteAllText(archivo, JsonSerializer.Serialize(valores));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for; the start loads it at the end of the frame, as Unity does.
        public static string escenaPedida;

        public static void LoadScene(string sceneName) { escenaPedida = sceneName; }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
        public TextAnchor alignment;
    }

    public class Image : MonoBehaviour
    {
        private float relleno = 1;
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);

        // Kept within 0..1 as in Unity: the panels end a game when the bar reaches exactly 0.
        public float fillAmount
        {
            get => relleno;
            set => relleno = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Dropdown : MonoBehaviour
    {
        public int value;
    }

    public class InputField : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

// The scripts only write `using TMPro;`: a namespace is seen from another assembly only through a type in it.
namespace TMPro
{
    internal static class Vacio { }
}
