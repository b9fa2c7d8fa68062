/*
 * Plays each of the 32 topic ids alone for 60 rounds, answering with the value Ayuda.Resolver
 * works out from the problem, and checks that the solved count follows the round number.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TemasTests
{
    public static IEnumerable<object[]> Ids => Enumerable.Range(0, 32).Select(k => new object[] { k });

    // Each right answer, worked out from the texts on screen, scores and draws the next problem.
    [Theory]
    [MemberData(nameof(Ids))]
    public void La_respuesta_guardada_corresponde_al_problema_mostrado(int tema)
    {
        Motor motor = Ayuda.Empezar(1, tema);
        var panel = (PanelUno)motor.Activo("PanelUno");
        for (int ronda = 1; ronda <= 60; ronda++)
        {
            MonoBehaviour problema = Ayuda.Problema(panel);
            // The screen is captured before answering so a failure message shows the problem whose
            // answer was rejected.
            string pantalla = motor.Pantalla();
            panel.TextResp.text = "" + Ayuda.Resolver(problema);
            motor.Ejecutar("PanelUno.CorroborarEleccion");
            Assert.True(ronda == Final.EjeResueltos1, pantalla);
        }
    }

    [Fact]
    public void EntRad_da_la_raiz_principal()
    {
        var raiz = (EntRad)Escenas.Construir(typeof(EntRad), "EntRad");
        for (int i = 0; i < 300; i++)
        {
            // Each Start draws a new root, and both static answer fields must equal the computed
            // principal root.
            raiz.Start();
            Assert.Equal(Ayuda.Resolver(raiz), ContrPanelUno.Respuesta);
            Assert.Equal(ControladorPaneles.Respuesta, ContrPanelUno.Respuesta);
        }
    }
}
