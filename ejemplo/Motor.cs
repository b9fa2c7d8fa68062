// Plays the engine's part: runs a scene's scripts as Unity does (Start once before the first Update, only
// while active; Update every frame; a scene asked for is loaded at the end of the frame), takes the player's
// actions, one a line, and writes what the screen shows as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Motor
{
    // Seconds of play in one frame.
    const float Cuadro = 0.05f;
    public string Escena;
    List<GameObject> raices;
    readonly HashSet<MonoBehaviour> iniciados = new HashSet<MonoBehaviour>();

    public void Cargar(string escena)
    {
        SceneManager.escenaPedida = null;
        raices = Escenas.Construir(escena);
        Escena = escena;
        iniciados.Clear();
    }

    IEnumerable<GameObject> Objetos() => raices.SelectMany(Recorrer);

    static IEnumerable<GameObject> Recorrer(GameObject objeto) =>
        objeto.transform.Cast<Transform>().SelectMany(hijo => Recorrer(hijo.gameObject)).Prepend(objeto);

    /// <summary>
    /// Runs one frame and returns whether it ended by loading another scene.
    /// </summary>
    public bool Avanzar()
    {
        Time.deltaTime = Cuadro;
        List<MonoBehaviour> scripts = Objetos().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        // Activity is read at each call, so an object that an earlier Start hid is not started.
        foreach (MonoBehaviour script in scripts)
            if (script.gameObject.activeInHierarchy && iniciados.Add(script))
                Llamar(script, Propio(script, "Start"));
        foreach (MonoBehaviour script in scripts)
            if (script.gameObject.activeInHierarchy && iniciados.Contains(script))
                Llamar(script, Propio(script, "Update"));
        if (SceneManager.escenaPedida == null)
            return false;
        Cargar(SceneManager.escenaPedida);
        return true;
    }

    // The engine calls Start and Update whether they are public or not.
    static MethodInfo Propio(MonoBehaviour script, string nombre) =>
        script.GetType().GetMethod(nombre, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);

    // An exception thrown by a script is printed and play goes on.
    static void Llamar(MonoBehaviour script, MethodInfo metodo, params object[] argumentos)
    {
        if (metodo == null)
            return;
        try
        {
            metodo.Invoke(script, argumentos.Length == 0 ? null : argumentos);
        }
        catch (Exception e)
        {
            Console.WriteLine("Excepción en " + script.GetType().Name + "." + metodo.Name + ": " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>
    /// The active script of the class that has this name, or null.
    /// </summary>
    public MonoBehaviour Activo(string clase) =>
        Objetos().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(s => s.GetType().Name == clase);

    /// <summary>
    /// Takes one line of the player's: `Clase.Metodo [N]`, `Clase.Campo valor` or `esperar S`; runs the
    /// frames that it takes and returns the screen, or a line saying that it can't be read.
    /// </summary>
    public string Ejecutar(string linea)
    {
        string[] partes = linea.Trim().Split(' ', 2);
        string valor = partes.Length > 1 ? partes[1].Trim() : null;
        string[] nombre = partes[0].Split('.');
        float segundos = Cuadro;
        bool leida = partes[0] == "esperar"
            ? float.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)
            : nombre.Length == 2 && Actuar(Activo(nombre[0]), nombre[1], valor);
        if (!leida)
            return "No entiendo: " + linea + "\n";
        for (int i = 0; i < Math.Max(1, (int)Math.Round(segundos / Cuadro)); i++)
            if (Avanzar())
                Avanzar();
        return Pantalla();
    }

    // A click on a button that calls a public method, or the player setting the control held in a public field.
    static bool Actuar(MonoBehaviour script, string miembro, string valor)
    {
        if (script == null)
            return false;
        MethodInfo metodo = script.GetType().GetMethods().FirstOrDefault(m => m.Name == miembro);
        if (metodo != null)
        {
            int numero = 0;
            bool conNumero = metodo.GetParameters().Length == 1;
            if (conNumero && !int.TryParse(valor, out numero))
                return false;
            if (conNumero)
                Llamar(script, metodo, numero);
            else
                Llamar(script, metodo);
            return true;
        }
        switch (script.GetType().GetField(miembro)?.GetValue(script))
        {
            case InputField campo:
                campo.text = valor ?? string.Empty;
                return true;
            case Toggle casilla when valor == "0" || valor == "1":
                casilla.isOn = valor == "1";
                return true;
            case Dropdown lista when int.TryParse(valor, out int opcion):
                lista.value = opcion;
                lista.GetComponentInChildren<Text>().text = valor;
                return true;
            case Slider barra when float.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out float posicion):
                barra.value = posicion;
                return true;
        }
        return false;
    }

    /// <summary>
    /// The scene's name and each object active in the hierarchy, indented under its parent.
    /// </summary>
    public string Pantalla()
    {
        var pantalla = new StringBuilder("== " + Escena + " ==\n");
        foreach (GameObject objeto in raices)
            Escribir(objeto, 0, pantalla);
        return pantalla.ToString();
    }

    static void Escribir(GameObject objeto, int nivel, StringBuilder pantalla)
    {
        if (!objeto.activeSelf)
            return;
        pantalla.Append(' ', 2 * nivel).Append(objeto.name);
        foreach (Component componente in objeto.GetComponents<Component>())
            pantalla.Append(Describir(componente));
        pantalla.Append('\n');
        foreach (Transform hijo in objeto.transform)
            Escribir(hijo.gameObject, nivel + 1, pantalla);
    }

    static string Describir(Component componente)
    {
        switch (componente)
        {
            case Text texto:
                return " \"" + texto.text.Replace("\n", "\\n") + "\"";
            case TextMesh texto:
                return " \"" + texto.text + "\"";
            case InputField campo:
                return " [" + campo.text + "]";
            case Toggle casilla:
                return casilla.isOn ? " (sí)" : " (no)";
            case Image imagen when imagen.GetComponent<Toggle>() != null:
                return " color" + Numeros(imagen.color.r, imagen.color.g, imagen.color.b);
            case Image imagen:
                return " relleno " + Numeros(imagen.fillAmount) + (imagen.sprite == null ? "" : " " + imagen.sprite.name);
            case Transform lugar:
                return (lugar.localPosition.Equals(new Vector3()) ? "" : " posición" + Numeros(lugar.localPosition.x, lugar.localPosition.y, lugar.localPosition.z))
                    + (lugar.localScale.Equals(new Vector3(1, 1, 1)) ? "" : " escala" + Numeros(lugar.localScale.x, lugar.localScale.y, lugar.localScale.z));
        }
        return "";
    }

    static string Numeros(params float[] numeros) =>
        numeros.Length == 1 ? numeros[0].ToString("0.000", CultureInfo.InvariantCulture)
            : "(" + string.Join(", ", numeros.Select(n => n.ToString("0.##", CultureInfo.InvariantCulture))) + ")";

    // Starts the game from the Menu scene and plays the player's lines from standard input until the
    // input ends or the game asks to quit.
    public static void Main()
    {
        var motor = new Motor();
        motor.Cargar("Menu");
        motor.Avanzar();
        Console.Write(motor.Pantalla());
        string linea;
        while (!Application.pidioSalir && (linea = Console.ReadLine()) != null)
            if (linea.Trim() != string.Empty)
                Console.Write(motor.Ejecutar(linea));
    }
}
