// Plays the engine's part: builds each scene that the scripts load by name, with the objects that their
// public fields reference. Unity's scenes are not rebuilt: a field's object is a child of the object of
// the script that holds it, or of the figure or panel that it lies on, and every object is a UI object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    // The script that each problem field of a panel carries, in the order of the panels' Activar.
    static readonly Type[] Problemas = { typeof(Potenciacion), typeof(Radicacion), typeof(Logaritmacion), typeof(Perimetro),
        typeof(Area), typeof(Pitagoras), typeof(Volumen), typeof(Ecuaciones2x2), typeof(Ecuacion1x1), typeof(FracSuma),
        typeof(FracResta), typeof(FracMulti), typeof(FracDiv), typeof(ProbEcuacion1x1), typeof(ProEcuaciones2x2), typeof(EntSum),
        typeof(EntRest), typeof(EntMultip), typeof(EntDiv), typeof(EntSum3), typeof(EntRest3), typeof(EntMultip3), typeof(EntPoten),
        typeof(Area2), typeof(Perimetro2), typeof(Radianes), typeof(TendenciaCentral), typeof(MaximoComunDivisor),
        typeof(MinimoComunMultiplo), typeof(FracPot), typeof(FracRad), typeof(Sucesiones) };

    static readonly Type[] Paneles = { typeof(PanelUno), typeof(Panel1), typeof(Panel2), typeof(ArPanel) };

    // Other object fields that carry a component, by field name.
    static readonly Dictionary<string, Type> Portadores = new Dictionary<string, Type> {
        { "Panel1", typeof(Panel1) }, { "Panel2", typeof(Panel2) }, { "PanelAutoeficacia", typeof(Autoeficacia) },
        { "Texthip", typeof(TextMesh) }, { "Textbas", typeof(TextMesh) }, { "Textalt", typeof(TextMesh) } };

    // Field objects that lie on a figure or panel of the same script: the figure's field, then theirs.
    static readonly Dictionary<Type, string[]> Sobre = new Dictionary<Type, string[]> {
        { typeof(Perimetro), new[] { "Cuadrilatero TextLadoP TextLadoG", "Triangulo TextLado1 TextLado2 TextLado3" } },
        { typeof(Area), new[] { "Cuadrilatero TextLadoP TextLadoG", "Triangulo TextBase TextAltura" } },
        { typeof(Volumen), new[] { "Cubo TCubo1 TCubo2 TCubo3", "Prisma TPrismabase TPrismaprofun TPrismaaltura",
            "Piramide TPiramideBase TPiramideAltura", "Esfera TEsferaRadio" } },
        { typeof(Area2), new[] { "Trapecio TextBaseSup TextBaseInf TextAlt", "Paralelogramo TextBaseInf2 TextAlt2", "Rombo TextDiagon1 TextDiagon2" } },
        { typeof(Perimetro2), new[] { "Trapecio TextBaseSup TextBaseInf TextLado", "Paralelogramo TextBaseInf2 TextLado2", "Rombo TextDiagon" } },
        { typeof(Radianes), new[] { "Radian TextNum TextDen", "Grado TextNum2 TextDen2 TextGrado" } },
        { typeof(ArPitagoras), new[] { "GOArbol Arbol ArbolS", "GOColumna Columna ColumnaS", "GOCasa Casa CasaS",
            "GOEdificio Edificio EdificioS", "PanelProblema TextEnunciado" } } };

    public static List<GameObject> Construir(string escena)
    {
        switch (escena)
        {
            case "Menu":
                var menu = (Menu)Construir(typeof(Menu), "Menu");
                // Each dropdown starts on its first option.
                foreach (var (lista, texto) in new[] { (menu.Modalidad, "0"), (menu.Dificultad, "1"), (menu.Grado, "901") })
                    lista.GetComponentInChildren<Text>().text = texto;
                return Raices(menu);
            case "Uno":
                var panel = Construir(typeof(PanelUno), "PanelUno");
                Teclado(panel);
                return Raices(Construir(typeof(ContrPanelUno), "ContrPanelUno"), panel);
            case "UnoMasUno":
                var controlador = (ControladorPaneles)Construir(typeof(ControladorPaneles), "ControladorPaneles");
                var panel1 = controlador.Panel1.GetComponent<Panel1>();
                var panel2 = controlador.Panel2.GetComponent<Panel2>();
                panel1.Panel2 = controlador.Panel2;
                panel2.Panel1 = controlador.Panel1;
                Teclado(panel1);
                Teclado(panel2);
                return Raices(controlador);
            case "ARPitagoras":
                var pitagoras = (ArPitagoras)Construir(typeof(ArPitagoras), "ArPitagoras");
                Teclado(pitagoras, pitagoras.PanelBotones.transform);
                // The panels start closed, as the script's flags say.
                pitagoras.PanelBotones.SetActive(false);
                pitagoras.PanelProblema.SetActive(false);
                pitagoras.PanelAutoeficacia.SetActive(false);
                return Raices(pitagoras);
            case "FinalUno":
                return Raices(Construir(typeof(FinalUno), "FinalUno"));
            case "Final":
                return Raices(Construir(typeof(Final), "Final"));
            case "Informe":
                return Raices(Construir(typeof(Informe), "Informe"));
        }
        throw new ArgumentException("No existe la escena " + escena);
    }

    /// <summary>
    /// Builds an object named nombre that carries tipo (none when null), with the objects of the
    /// script's public fields as its children.
    /// </summary>
    public static Component Construir(Type tipo, string nombre, Transform padre = null)
    {
        var objeto = new GameObject(nombre, typeof(RectTransform));
        objeto.transform.parent = padre;
        if (tipo == null)
            return objeto.transform;
        Component script = objeto.AddComponent(tipo);
        if (script is Toggle)
        {
            // The menu's topic toggles turn green when chosen.
            objeto.AddComponent<Image>();
            objeto.AddComponent<CambiarColor>();
        }
        if (script is Dropdown)
            Construir(typeof(Text), "Label", objeto.transform);
        if (tipo.Assembly != typeof(Menu).Assembly)
            return script;

        bool esPanel = Paneles.Contains(tipo);
        int problema = 0;
        foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type clase = campo.FieldType;
            if (clase == typeof(Sprite))
                campo.SetValue(script, new Sprite { name = campo.Name });
            else if (clase == typeof(GameObject) && esPanel)
            {
                // A panel's other object field points at the other panel, which the scene links.
                if (campo.Name.StartsWith("G"))
                    campo.SetValue(script, Construir(Problemas[problema++], campo.Name, objeto.transform).gameObject);
            }
            else if (clase == typeof(GameObject))
                campo.SetValue(script, Construir(Portadores.GetValueOrDefault(campo.Name), campo.Name, objeto.transform).gameObject);
            else if (typeof(Component).IsAssignableFrom(clase))
                campo.SetValue(script, Construir(clase, campo.Name, objeto.transform));
        }
        foreach (string[] nombres in Sobre.GetValueOrDefault(tipo, new string[0]).Select(fila => fila.Split(' ')))
            foreach (string hijo in nombres.Skip(1))
                Lugar(script, hijo).parent = Lugar(script, nombres[0]);
        return script;
    }

    static Transform Lugar(Component script, string campo)
    {
        object valor = script.GetType().GetField(campo).GetValue(script);
        return valor is GameObject objeto ? objeto.transform : ((Component)valor).transform;
    }

    // The keypad writes into the TextResp of the script that it sits under, and lies on that script or on padre.
    static void Teclado(Component panel, Transform padre = null)
    {
        var botones = new GameObject("Botones", typeof(RectTransform), typeof(BotonesPanel)).GetComponent<BotonesPanel>();
        botones.transform.parent = padre ?? panel.transform;
        botones.TextResp = (Text)panel.GetType().GetField("TextResp").GetValue(panel);
    }

    static List<GameObject> Raices(params Component[] scripts) => scripts.Select(s => s.gameObject).ToList();
}
