/*
 * Helpers that the tests use to drive the game through Motor and check it. Abrir and Empezar play
 * a scene or the menu as the player would. Problema and Campo reach the script that a panel shows
 * and its fields by reflection. Resolver then works out the expected answer of that problem from
 * its texts alone, with small integer helpers, so a test can compare it with
 * ControladorPaneles.Respuesta or ContrPanelUno.Respuesta.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in static fields, as in the game: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ayuda
{
    // The menu's topic toggles, in the order of the topic ids.
    public static readonly string[] Temas = typeof(Menu).GetFields().Where(f => f.FieldType == typeof(Toggle)).Select(f => f.Name).ToArray();

    public static Motor Abrir(string escena)
    {
        var motor = new Motor();
        motor.Cargar(escena);
        // One frame runs Start and then Update on each active script, so the returned scene
        // already shows its first problem or state.
        motor.Avanzar();
        return motor;
    }

    /// <summary>
    /// Plays the menu: names Ana and Beto, the mode (1 solo, 0 two players), the topics, then Empezar.
    /// </summary>
    public static Motor Empezar(int modalidad, params int[] temas)
    {
        Motor motor = Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 Ana");
        motor.Ejecutar("Menu.Nombre2 Beto");
        // Modalidad is the menu's Dropdown: Actuar sets its value and also its label text.
        motor.Ejecutar("Menu.Modalidad " + modalidad);
        foreach (int tema in temas)
            motor.Ejecutar("Menu." + Temas[tema] + " 1");
        // Empezar is a public method of Menu; if it asks for a scene, Ejecutar loads it and runs
        // one more frame, so the returned Motor is already in the next scene.
        motor.Ejecutar("Menu.Empezar");
        return motor;
    }

    // The one problem that a panel shows.
    public static MonoBehaviour Problema(Component panel) => panel.transform.Cast<Transform>()
        .Where(t => t.gameObject.activeSelf && t.gameObject.name.StartsWith("G")).Select(t => t.GetComponent<MonoBehaviour>()).Single();

    /// <summary>
    /// GetField gives null for a name the script lacks, so a wrong name throws here and a wrong T
    /// fails the cast.
    /// </summary>
    public static T Campo<T>(object script, string campo) => (T)script.GetType().GetField(campo).GetValue(script);

    /// <summary>
    /// A minus sign counts only when it touches the digits, so "-3, 4-2" gives -3, 4 and -2.
    /// </summary>
    public static int[] Numeros(string texto) => Regex.Matches(texto, @"-?\d+").Select(m => int.Parse(m.Value)).ToArray();

    /// <summary>
    /// e must be zero or more, and products are not checked for overflow: Potencia(2, 3) = 2·2·2·1
    /// = 8.
    /// </summary>
    public static int Potencia(int b, int e) => e == 0 ? 1 : b * Potencia(b, e - 1);

    // The principal root, or one that does not exist.
    public static int Raiz(int radicando, int indice)
    {
        int raiz = 0;
        // Counts up from 0 until the power reaches |radicando|: for 16 and index 2, the powers 0,
        // 1, 4, 9 fall short and 4 stops the loop.
        while (Potencia(raiz, indice) < Math.Abs(radicando))
            raiz++;
        // A radicand with no exact whole root fails the test here.
        Assert.Equal(Math.Abs(radicando), Potencia(raiz, indice));
        return radicando < 0 ? -raiz : raiz;
    }

    /// <summary>
    /// Euclid's algorithm: Mcd(12, 18) goes to Mcd(18, 12), Mcd(12, 6) and Mcd(6, 0) = 6; Mcd(0, 0)
    /// is 0.
    /// </summary>
    public static int Mcd(int a, int b) => b == 0 ? Math.Abs(a) : Mcd(b, a % b);

    // The missing side of a right triangle, shown as "?".
    public static int Lado(string cateto1, string cateto2, string hipotenusa) =>
        hipotenusa == "?" ? Raiz(Potencia(int.Parse(cateto1), 2) + Potencia(int.Parse(cateto2), 2), 2)
            : Raiz(Potencia(int.Parse(hipotenusa), 2) - Potencia(int.Parse(cateto1 == "?" ? cateto2 : cateto1), 2), 2);

    // The hidden term of a fraction reduced with the sign on the numerator.
    static int Oculto(int num, int den, bool numOculto)
    {
        // The sign of den moves into m so the reduced denominator is positive: 3/-6 gives m = -3,
        // then -1/2.
        int m = Mcd(num, den) * Math.Sign(den);
        return numOculto ? num / m : den / m;
    }

    // a·x + b from "3x+2", "-x", "x-1" or "7".
    static (int, int) Lineal(string lado)
    {
        Match m = Regex.Match(lado, @"^(?:(-?\d*)x)?([+-]?\d+)?$");
        // An empty coefficient before x is 1 and a lone "-" is -1: "3x+2" gives (3, 2), "-x" gives
        // (-1, 0), "7" gives (0, 7).
        int a = !m.Groups[1].Success ? 0 : m.Groups[1].Value == "" ? 1 : m.Groups[1].Value == "-" ? -1 : int.Parse(m.Groups[1].Value);
        return (a, m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0);
    }

    /// <summary>
    /// Reads the y coefficient with its sign, so "+" is 1 and "-" is -1.
    /// </summary>
    static int Coeficiente(string c) => c == "" || c == "+" ? 1 : c == "-" ? -1 : int.Parse(c);

    /// <summary>
    /// The answer to the problem that a topic's script shows, worked out from its texts alone.
    /// </summary>
    public static int Resolver(MonoBehaviour p)
    {
        string T(string campo) => Campo<Text>(p, campo).text;
        int N(string campo) => int.Parse(T(campo));
        bool Visible(string campo) => Campo<GameObject>(p, campo).activeSelf;
        // An empty index text stands for a square root.
        int Indice(string campo) => T(campo) == "" ? 2 : N(campo);
        // Scripts with no TextEnunciado field give an empty statement, and n is then empty.
        string e = p.GetType().GetField("TextEnunciado")?.GetValue(p) is Text t ? t.text : "";
        int[] n = Numeros(e);
        switch (p.GetType().Name)
        {
            case "Potenciacion":
                return Potencia(N("TextBase"), N("TextExp"));
            case "Radicacion":
            case "EntRad":
                return Raiz(N("TextRadicando"), Indice("TextIndice"));
            case "Logaritmacion":
                // Tries exponents 0 to 19 and throws if none fits: base 2 and 8 give 3.
                return Enumerable.Range(0, 20).First(x => Potencia(N("TextIndice"), x) == N("TextLogaritmo"));
            case "Perimetro":
                return Visible("Cuadrilatero") ? 2 * (N("TextLadoP") + N("TextLadoG")) : N("TextLado1") + N("TextLado2") + N("TextLado3");
            case "Area":
                // Integer division truncates: base 5 and height 3 give 7.
                return Visible("Cuadrilatero") ? N("TextLadoP") * N("TextLadoG") : N("TextBase") * N("TextAltura") / 2;
            case "Pitagoras":
                return Lado(T("TextBase"), T("TextAltura"), T("TextHip"));
            case "Volumen":
                // The game takes a sphere's volume as 4·r³.
                return Visible("Cubo") ? N("TCubo1") * N("TCubo2") * N("TCubo3")
                    : Visible("Prisma") ? N("TPrismabase") * N("TPrismaprofun") * N("TPrismaaltura")
                    : Visible("Piramide") ? N("TPiramideBase") * N("TPiramideBase") * N("TPiramideAltura") / 3
                    : 4 * Potencia(N("TEsferaRadio"), 3);
            case "Ecuaciones2x2":
            {
                int[][] c = new[] { "TextEcuacion1", "TextEcuacion2" }.Select(campo =>
                {
                    Match m = Regex.Match(T(campo).Replace(" ", ""), @"^(-?\d*)x([+-]\d*)y=(-?\d+)$");
                    return new[] { Coeficiente(m.Groups[1].Value), Coeficiente(m.Groups[2].Value), int.Parse(m.Groups[3].Value) };
                }).ToArray();
                int det = c[0][0] * c[1][1] - c[0][1] * c[1][0];
                // Cramer's rule: x+y=3 and x-y=1 give det = -2 and x = (3·-1 - 1·1) / -2 = 2.
                return e == "x=?" ? (c[0][2] * c[1][1] - c[0][1] * c[1][2]) / det : (c[0][0] * c[1][2] - c[0][2] * c[1][0]) / det;
            }
            case "Ecuacion1x1":
            {
                string[] lados = T("TextEcuacion").Replace(" ", "").Split('=');
                var (a1, b1) = Lineal(lados[0]);
                var (a2, b2) = Lineal(lados[1]);
                // a1·x + b1 = a2·x + b2 gives x = (b2 - b1) / (a1 - a2): "3x+2=x+6" gives 4 / 2 =
                // 2.
                return (b2 - b1) / (a1 - a2);
            }
            case "FracSuma":
            case "FracResta":
            case "FracMulti":
            case "FracDiv":
            {
                int a = N("TextA"), b = N("TextB"), c = N("TextC"), d = N("TextD");
                var (num, den) = p.GetType().Name switch
                {
                    "FracSuma" => (a * d + b * c, b * d),
                    "FracResta" => (a * d - b * c, b * d),
                    "FracMulti" => (a * c, b * d),
                    _ => (a * d, b * c)
                };
                // The hidden term is the one whose answer text shows "?".
                return Oculto(num, den, T("TextRespNum") == "?");
            }
            case "ProbEcuacion1x1":
            {
                if (e.Contains("consecutivos"))
                {
                    int k = e.Contains("tres") ? 3 : e.Contains("cuatro") ? 4 : 5, paso = e.Contains("pares") ? 2 : 1;
                    // k consecutive numbers x, x+paso, … add up to k·x + paso·k(k-1)/2, so a sum
                    // of 33 over three numbers gives (33 - 3) / 3 = 10.
                    return (n[0] - paso * k * (k - 1) / 2) / k;
                }
                // The multiple is read from the words doble and triple, and is 4 otherwise.
                int veces = e.Contains("doble") ? 2 : e.Contains("triple") ? 3 : 4;
                if (e.Contains("añado"))
                    return (n[1] - n[0]) / veces;
                if (e.Contains("El mayor"))
                    return n[1] / (n[0] + 1);
                return n[0] / (veces + 1);
            }
            case "ProEcuaciones2x2":
            {
                if (e.Contains("terreno"))
                {
                    // The perimeter n[0] is 2·(ancho + razon·ancho): 48 with doble gives ancho 48
                    // / 6 = 8 and a length of 16.
                    int razon = e.Contains("triple") ? 3 : 2, ancho = n[0] / (2 * (razon + 1));
                    return e.Contains("¿Cuál es el ancho") ? ancho : razon * ancho;
                }
                // The last two numbers of the statement.
                int total = n[^2], valor = n[^1];
                if (e.Contains("taller"))
                    return e.Contains("carros hay") ? (2 * n[0] + n[1]) / 6 : n[0] - (2 * n[0] + n[1]) / 6;
                if (e.Contains("granja"))
                    return e.Contains("vacas hay") ? (n[1] - 2 * n[0]) / 2 : n[0] - (n[1] - 2 * n[0]) / 2;
                if (e.Contains("Laura"))
                {
                    int doscientos = (n[3] - 100 * n[0]) / 100;
                    return n[^1] == 200 ? doscientos : n[0] - doscientos;
                }
                // Traced with total 10 and valor 25000: (25000 - 15000) / 2500 = 4.
                int adultos = (valor - 1500 * total) / 2500;
                return e.Contains("adultos ingresaron") ? adultos : total - adultos;
            }
            case "EntSum":
            case "EntRest":
            case "EntMultip":
            case "EntDiv":
            case "EntSum3":
            case "EntRest3":
            case "EntMultip3":
                // DataTable.Compute evaluates the statement once ")(" is turned into a product and
                // "÷" into "/": "(-3)(4)" gives -12.
                return Convert.ToInt32(new DataTable().Compute(e.Replace(")(", ")*(").Replace("÷", "/"), null));
            case "EntPoten":
                // The base is shown in parentheses: "(-2)" with exponent 3 gives -8.
                return Potencia(int.Parse(T("TextBase").Trim('(', ')')), N("TextExp"));
            case "Area2":
                return Visible("Trapecio") ? N("TextAlt") * (N("TextBaseSup") + N("TextBaseInf")) / 2
                    : Visible("Paralelogramo") ? N("TextBaseInf2") * N("TextAlt2") : N("TextDiagon1") * N("TextDiagon2") / 2;
            case "Perimetro2":
                return Visible("Trapecio") ? 2 * N("TextLado") + N("TextBaseSup") + N("TextBaseInf")
                    : Visible("Paralelogramo") ? 2 * (N("TextBaseInf2") + N("TextLado2")) : 4 * N("TextDiagon");
            case "Radianes":
            {
                if (Visible("Radian"))
                    return (T("TextNum") == "π" ? 1 : int.Parse(T("TextNum").TrimEnd('π'))) * 180 / N("TextDen");
                int grados = N("TextGrado"), m = Mcd(grados, 180);
                // Degrees become a reduced fraction of π: 135 and 180 share 45, so the numerator
                // is 3 and the denominator 4.
                return T("TextNum2") == "?π" ? grados / m : 180 / m;
            }
            case "TendenciaCentral":
            {
                // The ten values num1 to num10, sorted, so the median is the truncated mean of the
                // fifth and sixth.
                int[] v = Enumerable.Range(1, 10).Select(i => N("num" + i)).OrderBy(x => x).ToArray();
                return e.Contains("mediana") ? (v[4] + v[5]) / 2
                    : e.Contains("media") ? v.Sum() / 10
                    : e.Contains("moda") ? v.GroupBy(x => x).OrderByDescending(g => g.Count()).First().Key
                    : v[9] - v[0];
            }
            case "MaximoComunDivisor":
                return Mcd(n[0], n[1]);
            case "MinimoComunMultiplo":
                // Dividing before multiplying keeps the product small: 4 and 6 give 4 / 2 · 6 =
                // 12.
                return n[0] / Mcd(n[0], n[1]) * n[1];
            case "FracPot":
                // When Textnum2 is "?", the numerator is hidden, so the answer is the numerator
                // raised to the exponent.
                return Potencia(T("Textnum2") == "?" ? N("Textnum") : N("Textden"), N("TextExp"));
            case "FracRad":
                return Raiz(T("Textnum2") == "?" ? N("Textnum1") : N("Textden1"), Indice("TextIndice"));
            case "Sucesiones":
                // Constant differences make it arithmetic; else each term is the one before times the ratio.
                return n[1] - n[0] == n[2] - n[1] && n[2] - n[1] == n[3] - n[2] ? n[3] + n[3] - n[2] : n[3] * (n[3] / n[2]);
        }
        // Any script type not listed above makes the test fail with its name.
        throw new ArgumentException(p.GetType().Name);
    }
}
