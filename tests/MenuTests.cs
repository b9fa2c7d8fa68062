/*
 * Scripts the menu's fields and buttons through Ejecutar and checks which scene Empezar,
 * VerInforme and RealidadAumentada load, along with what they leave in the static Menu and Final
 * fields for later scenes. Each test opens a fresh Menu, but statics such as
 * Application.pidioSalir persist between tests, so the test that sets that flag clears it again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Empezar_en_solitario_carga_Uno_con_los_temas_al_frente_y_el_tiempo_de_la_dificultad()
    {
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 Ana");
        motor.Ejecutar("Menu.Modalidad 1");
        motor.Ejecutar("Menu.Dificultad 3");
        motor.Ejecutar("Menu.EntSuma 1");
        motor.Ejecutar("Menu.Radicacion 1");
        motor.Ejecutar("Menu.Empezar");
        Assert.Equal("Uno", motor.Escena);
        // The chosen topic ids come first, EntSuma as 1 and Radicacion as 15, ended by -1, with
        // DimProblemas counting them.
        Assert.Equal(new[] { 1, 15, -1 }, Menu.Problemas.Take(3));
        Assert.Equal(2, Menu.DimProblemas);
        // Difficulty 3 gives 1200 − 3 × 117 = 849 seconds, shared by both players.
        Assert.Equal(1200 - 3 * 117, Final.Tiempo1);
        Assert.Equal(Final.Tiempo1, Final.Tiempo2);
        Assert.Equal("Ana", Final.Nombre1);
    }

    [Fact]
    public void Empezar_a_dos_jugadores_carga_UnoMasUno()
    {
        Motor motor = Ayuda.Empezar(0, 31);
        Assert.Equal("UnoMasUno", motor.Escena);
        Assert.Equal("Beto", Final.Nombre2);
    }

    /// <summary>
    /// Each case lacks one requirement: the solo player's name, the second name in two-player mode,
    /// or any topic.
    /// </summary>
    [Theory]
    [InlineData("", "Beto", 1, "Potenciacion")]
    [InlineData("Ana", "", 0, "Potenciacion")]
    [InlineData("Ana", "Beto", 1, null)]
    public void Empezar_no_carga_nada_sin_nombre_o_sin_tema(string nombre1, string nombre2, int modalidad, string tema)
    {
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 " + nombre1);
        motor.Ejecutar("Menu.Nombre2 " + nombre2);
        motor.Ejecutar("Menu.Modalidad " + modalidad);
        if (tema != null)
            motor.Ejecutar("Menu." + tema + " 1");
        motor.Ejecutar("Menu.Empezar");
        Assert.Equal("Menu", motor.Escena);
        // DimProblemas still counts a toggled topic even when Empezar refuses to load.
        Assert.Equal(tema == null ? 0 : 1, Menu.DimProblemas);
    }

    [Fact]
    public void Update_cambia_la_modalidad_y_muestra_el_segundo_nombre_solo_a_dos_jugadores()
    {
        Motor motor = Ayuda.Abrir("Menu");
        var menu = (Menu)motor.Activo("Menu");
        // A fresh menu starts with Scene 2 and the second name visible; modality 1 switches to
        // Scene 1 and hides it.
        Assert.Equal(2, Menu.Scene);
        Assert.True(menu.Nombre2.gameObject.activeSelf);
        motor.Ejecutar("Menu.Modalidad 1");
        Assert.Equal(1, Menu.Scene);
        Assert.False(menu.Nombre2.gameObject.activeSelf);
        motor.Ejecutar("Menu.Modalidad 0");
        Assert.True(menu.Nombre2.gameObject.activeSelf);
    }

    [Fact]
    public void TemaSeleccionado_muestra_el_titulo_del_tema_elegido()
    {
        Motor motor = Ayuda.Abrir("Menu");
        var menu = (Menu)motor.Activo("Menu");
        // Resumen is hidden first so the test can see that only a selected topic turns it on.
        menu.Resumen.SetActive(false);
        motor.Ejecutar("Menu.TemaSeleccionado 31");
        Assert.Equal("", menu.TextTema.text);
        Assert.False(menu.Resumen.activeSelf);
        motor.Ejecutar("Menu.Sucesiones 1");
        motor.Ejecutar("Menu.TemaSeleccionado 31");
        Assert.Equal("Sucesiones", menu.TextTema.text);
        Assert.True(menu.Resumen.activeSelf);
    }

    [Theory]
    [InlineData("Ana", "Menu")]
    [InlineData("informe", "Informe")]
    public void VerInforme_abre_el_informe_solo_con_el_nombre_informe(string nombre, string escena)
    {
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 " + nombre);
        motor.Ejecutar("Menu.VerInforme");
        Assert.Equal(escena, motor.Escena);
    }

    [Theory]
    [InlineData(1, "ARPitagoras")]
    [InlineData(0, "Menu")]
    public void RealidadAumentada_lee_el_grupo_y_carga_ARPitagoras_en_solitario(int modalidad, string escena)
    {
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Nombre1 Ana");
        motor.Ejecutar("Menu.Modalidad " + modalidad);
        motor.Ejecutar("Menu.Grado 903");
        motor.Ejecutar("Menu.RealidadAumentada");
        // The group is parsed into gradoInt even in two-player mode, where no scene is loaded.
        Assert.Equal(903, Menu.gradoInt);
        Assert.Equal(escena, motor.Escena);
    }

    [Fact]
    public void Salir_pide_cerrar_el_juego()
    {
        Motor motor = Ayuda.Abrir("Menu");
        motor.Ejecutar("Menu.Salir");
        Assert.True(Application.pidioSalir);
        // Reset because the flag is static and would otherwise carry into other tests.
        Application.pidioSalir = false;
    }

    [Fact]
    public void CambiarColor_pone_verde_el_tema_elegido_y_blanco_al_quitarlo()
    {
        Motor motor = Ayuda.Abrir("Menu");
        Image imagen = ((Menu)motor.Activo("Menu")).FracPot.GetComponent<Image>();
        motor.Ejecutar("Menu.FracPot 1");
        // Toggle value 1 paints the topic button green, and 0 paints it white.
        Assert.Equal(new Color(0, 1, 0), imagen.color);
        motor.Ejecutar("Menu.FracPot 0");
        Assert.Equal(new Color(1, 1, 1), imagen.color);
    }
}
