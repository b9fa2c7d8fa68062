/*
 * Drives the game through a scripted engine: helpers open or start scenes, Ejecutar fires button
 * actions or waits, and Activo fetches a live component by name, giving null for a panel that is
 * not on turn. Tests read and seed the static Final and Menu fields, which carry names, scores and
 * chosen topics from one scene to the next, so each test sets the values it relies on first. The
 * checked numbers pin the scoring: a right answer adds 10 points and 0.03 of life bar, and a wrong
 * one costs 5 points and 0.15.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JuegoTests
{
    [Fact]
    public void El_teclado_escribe_cambia_el_signo_y_borra()
    {
        Motor motor = Ayuda.Empezar(1, 0);
        Text respuesta = ((PanelUno)motor.Activo("PanelUno")).TextResp;
        // Neg toggles a leading minus even on an empty answer, so "" becomes "-" and then ""
        // again, and Borrar clears the whole answer rather than one digit, as "42" turning into ""
        // shows.
        foreach (var (accion, texto) in new[] { ("Escribir 4", "4"), ("Escribir 2", "42"), ("Neg", "-42"), ("Neg", "42"),
            ("Borrar", ""), ("Neg", "-"), ("Escribir 7", "-7"), ("Neg", "7"), ("Borrar", ""), ("Neg", "-"), ("Neg", "") })
        {
            motor.Ejecutar("BotonesPanel." + accion);
            Assert.Equal(texto, respuesta.text);
        }
    }

    [Fact]
    public void Juego_en_solitario_puntua_llena_y_vacia_la_barra_y_termina_en_FinalUno()
    {
        // Seeding 7 into the statics lets the sum check below prove that starting a game resets
        // them to zero.
        Final.EjeResueltos1 = Final.TotalEje1 = Final.Puntaje1 = 7;
        Motor motor = Ayuda.Empezar(1, 4, 31);
        var panel = (PanelUno)motor.Activo("PanelUno");
        Assert.Equal("Ana", ((ContrPanelUno)motor.Activo("ContrPanelUno")).Nombre.text);
        Assert.Equal(0, Final.EjeResueltos1 + Final.TotalEje1 + Final.Puntaje1);
        // Topics 4 and 31 were chosen, so the first problem must be one of these two types.
        Assert.Contains(Ayuda.Problema(panel).GetType(), new[] { typeof(Area), typeof(Sucesiones) });

        // An empty answer does nothing.
        motor.Ejecutar("PanelUno.CorroborarEleccion");
        Assert.Equal(0, Final.TotalEje1);

        // Adding 1 to the stored answer guarantees a wrong reply.
        panel.TextResp.text = "" + (ContrPanelUno.Respuesta + 1);
        motor.Ejecutar("PanelUno.CorroborarEleccion");
        // Traced from zero, a wrong answer gives -5 and drops the full bar by 0.15 to 0.85, and
        // the field is cleared for the next attempt.
        Assert.Equal("-5", panel.Puntaje.text);
        Assert.Equal("Mal", panel.ImgCorrecto.sprite.name);
        Assert.Equal(0.85f, panel.BarraVida.fillAmount, 0.001f);
        Assert.Equal("", panel.TextResp.text);

        panel.TextResp.text = "" + Ayuda.Resolver(Ayuda.Problema(panel));
        motor.Ejecutar("PanelUno.CorroborarEleccion");
        // The right answer adds 10, so -5 becomes 5 and the bar rises 0.03 to 0.88; TotalEje1
        // reaches 2 because the empty attempt was not counted.
        Assert.Equal("5", panel.Puntaje.text);
        Assert.Equal("1", panel.TextAciertos.text);
        Assert.Equal("Bien", panel.ImgCorrecto.sprite.name);
        Assert.Equal(0.88f, panel.BarraVida.fillAmount, 0.001f);
        Assert.Equal(2, Final.TotalEje1);

        // The bar drains with time and a wrong answer can empty it.
        motor.Ejecutar("esperar 10");
        // The bar loses 1/Tiempo1 per second waited, so ten seconds remove 10/Tiempo1.
        Assert.Equal(0.88f - 10f / Final.Tiempo1, panel.BarraVida.fillAmount, 0.002f);
        // Six more wrong answers remove 0.90, more than the 0.88 left, so the bar empties and the
        // game moves to FinalUno.
        for (int i = 0; i < 6; i++)
        {
            panel.TextResp.text = "" + (ContrPanelUno.Respuesta + 1);
            motor.Ejecutar("PanelUno.CorroborarEleccion");
        }
        Assert.Equal("FinalUno", motor.Escena);
    }

    // Plays two-player games with Sucesiones until the given panel is the one that starts.
    static (Motor, MonoBehaviour) DosJugadores(string empieza)
    {
        // Because Activo gives null for the panel that is not on turn, the pattern match succeeds
        // only when the wanted panel starts, and the loop ends only once a game happens to start
        // that way.
        while (true)
        {
            Motor motor = Ayuda.Empezar(0, 31);
            if (motor.Activo(empieza) is MonoBehaviour panel)
                return (motor, panel);
        }
    }

    [Theory]
    [InlineData("Panel1", "Panel2", 1)]
    [InlineData("Panel2", "Panel1", 2)]
    public void Juego_a_dos_pasa_el_turno_al_acertar_y_gana_el_otro_cuando_se_vacia_una_barra(string empieza, string otro, int ganador)
    {
        // Seeded to 7 for the same reset check as in the solo test.
        Final.Puntaje1 = Final.Puntaje2 = 7;
        var (motor, panel) = DosJugadores(empieza);
        var controlador = (ControladorPaneles)motor.Activo("ControladorPaneles");
        Assert.Equal(("Ana", "Beto"), (controlador.Nombre1.text, controlador.Nombre2.text));
        Assert.Equal(0, Final.Puntaje1 + Final.Puntaje2 + Final.EjeResueltos1 + Final.EjeResueltos2 + Final.TotalEje1 + Final.TotalEje2);
        Assert.Null(motor.Activo(otro));

        Ayuda.Campo<Text>(panel, "TextResp").text = "" + Ayuda.Resolver(Ayuda.Problema(panel));
        motor.Ejecutar(empieza + ".CorroborarEleccion");
        // A right answer passes the turn: the answering panel deactivates and the other one
        // appears with a Sucesiones problem, topic 31 being the only one chosen.
        Assert.Null(motor.Activo(empieza));
        MonoBehaviour siguiente = motor.Activo(otro);
        // In two-player mode a right answer also scores 10 from zero.
        Assert.Equal("10", Ayuda.Campo<Text>(panel, "Puntaje").text);
        Assert.IsType<Sucesiones>(Ayuda.Problema(siguiente));

        // A wrong answer keeps the turn; the seventh empties the bar.
        for (int i = 0; i < 7; i++)
        {
            // Seven wrong answers cost 7 × 5 = 35 points and 7 × 0.15 = 1.05 of bar, while six
            // would still leave 0.10.
            Assert.Same(siguiente, motor.Activo(otro));
            Ayuda.Campo<Text>(siguiente, "TextResp").text = "" + (ControladorPaneles.Respuesta + 1);
            motor.Ejecutar(otro + ".CorroborarEleccion");
            Assert.Equal("", Ayuda.Campo<Text>(siguiente, "TextResp").text);
        }
        Assert.Equal("-35", Ayuda.Campo<Text>(siguiente, "Puntaje").text);
        Assert.Equal("Final", motor.Escena);
        // The player whose bar empties loses, so the panel that started and answered right wins: 1
        // for Panel1, 2 for Panel2.
        Assert.Equal(ganador, Final.Ganador);
    }

    [Theory]
    [InlineData("FinalUno", "Fin del Juego \n\n Resultados de Ana")]
    [InlineData("Final", "Felicidades Ana,\n\n has ganado.")]
    public void Las_pantallas_de_resultados_muestran_al_jugador_sus_temas_y_llenan_las_barras(string escena, string mensaje)
    {
        (Final.Nombre1, Final.EjeResueltos1, Final.TotalEje1, Final.Puntaje1, Final.Ganador) = ("Ana", 3, 4, 25, 1);
        (Menu.Problemas, Menu.DimProblemas) = (new[] { 2, 31, -1 }, 2);
        // Three of four exercises gives 75.0%, and Problemas lists the two chosen topics followed
        // by -1, with DimProblemas giving their count.
        Motor motor = Ayuda.Abrir(escena);
        MonoBehaviour pantalla = motor.Activo(escena);
        Text T(string campo) => Ayuda.Campo<Text>(pantalla, campo);
        Assert.Equal(mensaje, T("MensajeGanador").text);
        // The total field is named TextEjeTotal on Final and TextTotal on FinalUno, hence the
        // switch on the scene.
        Assert.Equal(new[] { "75.0%", "3", "4", "25" }, new[] { "TextEfectividad", "TextEjeResueltos", escena == "Final" ? "TextEjeTotal" : "TextTotal", "TextPuntuacion" }.Select(c => T(c).text));
        // Among the Tema objects 0 to 40, only those of the listed topics, 2 and 31, may be
        // active.
        Assert.Equal(new[] { 2, 31 }, Enumerable.Range(0, 41).Where(i => Ayuda.Campo<GameObject>(pantalla, "Tema" + i).activeSelf));
        // With two topics the panel is 350 by 175 and its content 18 narrower; the next test shows
        // the size with five.
        Assert.Equal(new Vector2(350, 175), Ayuda.Campo<GameObject>(pantalla, "PanelTemas").GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector2(332, 175), Ayuda.Campo<GameObject>(pantalla, "Contenido").GetComponent<RectTransform>().sizeDelta);

        // After one second each result bar has filled to about 0.2, so the check uses a loose
        // tolerance while the fill keeps growing with time.
        motor.Ejecutar("esperar 1");
        foreach (string barra in new[] { "Efectividad", "EjeRealizados", "EjeTotal", "Puntuacion" })
            Assert.Equal(0.2f, Ayuda.Campo<Image>(pantalla, barra).fillAmount, 0.02f);
        motor.Ejecutar(escena + ".IrMenu");
        Assert.Equal("Menu", motor.Escena);
    }

    [Fact]
    public void Final_muestra_al_ganador_dos_el_cero_por_ciento_y_limita_el_panel_desde_cinco_temas()
    {
        (Final.Nombre2, Final.EjeResueltos2, Final.TotalEje2, Final.Puntaje2, Final.Ganador) = ("Beto", 0, 0, 0, 2);
        (Menu.Problemas, Menu.DimProblemas) = (new[] { 0, 1, 2, 3, 4 }, 5);
        // With zero exercises the efficiency still reads 0.0%, and five topics grow the panel to
        // 500 high and its content to 430.
        var final = (Final)Ayuda.Abrir("Final").Activo("Final");
        Assert.Equal("Felicidades Beto,\n\n has ganado.", final.MensajeGanador.text);
        Assert.Equal("0.0%", final.TextEfectividad.text);
        Assert.Equal(new Vector2(350, 500), final.PanelTemas.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector2(332, 430), final.Contenido.GetComponent<RectTransform>().sizeDelta);
    }

    static (Motor, ArPitagoras) Pitagoras(int grupo)
    {
        // Enters the augmented-reality game through the menu in solo mode, typing grupo into
        // Grado.
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 Ana");
        motor.Ejecutar("Menu.Modalidad 1");
        motor.Ejecutar("Menu.Grado " + grupo);
        motor.Ejecutar("Menu.RealidadAumentada");
        return (motor, (ArPitagoras)motor.Activo("ArPitagoras"));
    }

    // The triangle's labels: shadow, height, hypotenuse.
    static string[] Lados(ArPitagoras juego) => new[] { juego.Textbas, juego.Textalt, juego.Texthip }.Select(t => t.GetComponent<TextMesh>().text).ToArray();

    [Fact]
    public void ArPitagoras_el_enunciado_y_el_triangulo_coinciden_con_la_respuesta()
    {
        var (motor, juego) = Pitagoras(901);
        Assert.Equal("Ana", juego.Nombre.text);
        for (int ronda = 1; ronda <= 30; ronda++)
        {
            // One label is "?" and the other two must appear in the statement as "<value> metros";
            // Ayuda.Lado works out the missing side from the three labels.
            string[] lados = Lados(juego);
            Assert.All(lados.Where(l => l != "?"), l => Assert.Contains(l + " metros", juego.TextEnunciado.text));
            juego.TextResp.text = "" + Ayuda.Lado(lados[0], lados[1], lados[2]);
            motor.Ejecutar("ArPitagoras.CorroborarEleccion");
            // Each right answer raises the solved count by exactly one over all 30 rounds.
            Assert.Equal(ronda, Final.EjeResueltos1);
        }
    }

    [Theory]
    [InlineData(902)]
    [InlineData(903)]
    public void ArPitagoras_en_902_y_903_anima_pausa_la_barra_hasta_next_y_escribe_el_informe(int grupo)
    {
        var (motor, juego) = Pitagoras(grupo);
        // Reports live in PlayerPrefs under "Informe" plus the group and are appended to, so the
        // expected value starts from whatever the key already held.
        string antes = PlayerPrefs.GetString("Informe" + grupo);
        string[] lados = Lados(juego);
        juego.TextResp.text = "" + Ayuda.Lado(lados[0], lados[1], lados[2]);
        motor.Ejecutar("ArPitagoras.CorroborarEleccion");
        // Groups 902 and 903 open the self-efficacy panel after an answer.
        Assert.True(juego.PanelAutoeficacia.activeSelf);
        Assert.StartsWith("¡¡¡", juego.PanelAutoeficacia.GetComponent<Autoeficacia>().TextoMensaje.text);
        Assert.Equal(antes + "(Ana,1,1); ", PlayerPrefs.GetString("Informe" + grupo));
        Assert.Equal("", juego.TextResp.text);

        float barra = juego.BarraVida.fillAmount;
        motor.Ejecutar("esperar 5");
        // While that panel is open the bar does not drain; next closes it and time runs again.
        Assert.Equal(barra, juego.BarraVida.fillAmount);
        motor.Ejecutar("ArPitagoras.next");
        Assert.False(juego.PanelAutoeficacia.activeSelf);
        motor.Ejecutar("esperar 5");
        Assert.True(juego.BarraVida.fillAmount < barra);

        juego.TextResp.text = "1";
        motor.Ejecutar("ArPitagoras.CorroborarEleccion");
        // The second answer appends its own entry after the first, leaving earlier text untouched.
        Assert.Equal(antes + "(Ana,1,1); (Ana,1,2); ", PlayerPrefs.GetString("Informe" + grupo));
    }

    [Fact]
    public void ArPitagoras_en_901_escribe_el_informe_sin_panel_y_la_barra_vacia_termina_el_juego()
    {
        var (motor, juego) = Pitagoras(901);
        string antes = PlayerPrefs.GetString("Informe901");
        // Seven wrong answers at 0.15 each empty the bar; the first already shows -5 and, in group
        // 901, writes its report entry without opening the panel.
        for (int i = 1; i <= 7; i++)
        {
            juego.TextResp.text = "1";
            motor.Ejecutar("ArPitagoras.CorroborarEleccion");
            if (i == 1)
            {
                Assert.False(juego.PanelAutoeficacia.activeSelf);
                Assert.Equal(antes + "(Ana,0,1); ", PlayerPrefs.GetString("Informe901"));
                Assert.Equal("-5", juego.Puntaje.text);
            }
        }
        Assert.Equal("FinalUno", motor.Escena);
    }

    [Fact]
    public void ArPitagoras_abre_y_cierra_los_paneles_y_los_deslizadores_mueven_el_triangulo()
    {
        var (motor, juego) = Pitagoras(901);
        motor.Ejecutar("ArPitagoras.AnimarPanelBotones");
        Assert.True(juego.PanelBotones.activeSelf);
        motor.Ejecutar("ArPitagoras.AnimarPanelBotones");
        Assert.False(juego.PanelBotones.activeSelf);
        motor.Ejecutar("ArPitagoras.AnimarPanelProblema");
        // Opening the problem panel hides the Horizontal slider, and closing it shows the slider
        // again.
        Assert.Equal((true, false), (juego.PanelProblema.activeSelf, juego.Horizontal.gameObject.activeSelf));
        motor.Ejecutar("ArPitagoras.AnimarPanelProblema");
        Assert.Equal((false, true), (juego.PanelProblema.activeSelf, juego.Horizontal.gameObject.activeSelf));

        motor.Ejecutar("ArPitagoras.Horizontal 2.5");
        motor.Ejecutar("ArPitagoras.Vertical 1");
        // The triangle's x takes the Horizontal value directly, while the Vertical value 1 yields
        // y 0.2 and z near 3.1, so z is compared with a tolerance.
        Vector3 lugar = juego.Triangulo.transform.localPosition;
        Assert.Equal((2.5f, 0.2f), (lugar.x, lugar.y));
        Assert.Equal(3.1f, lugar.z, 0.001f);
    }

    [Fact]
    public void Informe_muestra_los_tres_grupos_y_vuelve_al_menu()
    {
        PlayerPrefs.SetString("Informe902", "(Ana,2,3); ");
        Motor motor = Ayuda.Abrir("Informe");
        var informe = (Informe)motor.Activo("Informe");
        // Each report is shown under an "Informe <group>:" line; only 902 is seeded here, the
        // others are compared with their stored values.
        Assert.Equal("Informe 902:\n(Ana,2,3); ", informe.Informe902.text);
        Assert.Equal("Informe 901:\n" + PlayerPrefs.GetString("Informe901"), informe.Informe901.text);
        Assert.StartsWith("Informe 903:\n", informe.Informe903.text);
        motor.Ejecutar("Informe.IrMenu");
        Assert.Equal("Menu", motor.Escena);
    }

    [Fact]
    public void ArPanel_puntua_y_saca_el_siguiente_problema_entre_sus_siete_temas()
    {
        (Menu.Problemas, Menu.DimProblemas) = (Enumerable.Range(0, 7).ToArray(), 7);
        (Final.Tiempo1, Final.Puntaje1, Final.TotalEje1) = (600, 0, 0);
        // The panel is built outside any scene, so Start must be called by hand before a first
        // problem exists.
        var panel = (ArPanel)Escenas.Construir(typeof(ArPanel), "ArPanel");
        panel.Start();
        for (int ronda = 1; ronda <= 8; ronda++)
        {
            MonoBehaviour problema = Ayuda.Problema(panel);
            // Odd rounds answer wrong and even rounds answer right.
            panel.TextResp.text = "" + (ronda % 2 == 0 ? Ayuda.Resolver(problema) : ContrPanelUno.Respuesta + 1);
            panel.CorroborarEleccion();
            // Traced: round 1 gives -5, round 2 adds 10 for 5, round 3 drops to 0 and round 4
            // reaches 10, which is the pattern the formula encodes.
            Assert.Equal(ronda % 2 == 0 ? 5 * ronda / 2 : 5 * (ronda - 1) / 2 - 5, Final.Puntaje1);
            Assert.Equal(ronda, Final.TotalEje1);
            Assert.Equal("", panel.TextResp.text);
            Ayuda.Problema(panel);
        }
        // Four wrong answers cost 0.60 and four right ones give back 0.12, leaving 0.52, which
        // equals 1 − 0.12 × 4.
        Assert.Equal(1 - 0.12f * 4, panel.BarraVida.fillAmount, 0.001f);
    }
}
