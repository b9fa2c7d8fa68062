/*
 * Shows one of four solids with random integer dimensions and stores an integer, volume-based
 * answer. Start builds Figuras in the order cube, prism, pyramid, sphere, which must match the
 * cambio values used to pick the visible shape.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Volumen : MonoBehaviour
{
    public Text TCubo1;
    public Text TCubo2;
    public Text TCubo3;
    public Text TPrismabase;
    public Text TPrismaprofun;
    public Text TPrismaaltura;
    public Text TPiramideBase;
    public Text TPiramideAltura;
    public Text TEsferaRadio;

    public GameObject Cubo;
    public GameObject Prisma;
    public GameObject Piramide;
    public GameObject Esfera;
    private GameObject[] Figuras;
    // Start is called before the first frame update
    public void Start()
    {
        Figuras = new GameObject[] {Cubo,Prisma,Piramide,Esfera};
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        // All four shapes are hidden first so that only the chosen one stays visible.
        Cubo.SetActive(false);
        Prisma.SetActive(false);
        Piramide.SetActive(false);
        Esfera.SetActive(false);
        int cambio = UnityEngine.Random.Range(0, 4);
        Figuras[cambio].SetActive(true);
        if (cambio == 0)
        {
            int A = UnityEngine.Random.Range(1, 11);
            TCubo1.text= string.Empty + A;
            TCubo2.text=string.Empty + A;
            TCubo3.text= string.Empty + A;
            ControladorPaneles.Respuesta = A*A*A;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if(cambio==1)
        {
            // Each lower bound comes from the previous value, so A ≤ B ≤ C.
            int A= UnityEngine.Random.Range(1,5);
            int B= UnityEngine.Random.Range(A,9);
            int C= UnityEngine.Random.Range(B,13);
            TPrismabase.text= string.Empty +A;
            TPrismaprofun.text= string.Empty + C;
            TPrismaaltura.text=string.Empty + B; 
            ControladorPaneles.Respuesta=(A*C*B);
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        if(cambio==2)
        {
            int A= UnityEngine.Random.Range(1,11);
            // B is a multiple of 3, so A·A·B/3 is exact. For example, A = 2 and a draw of 4 give B
            // = 12 and an answer of 16.
            int B= UnityEngine.Random.Range(A,A+5)*3;
            TPiramideBase.text= string.Empty + A;
            TPiramideAltura.text= string.Empty + B;
            ControladorPaneles.Respuesta= A*A*B/3;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        if(cambio==3)
        {
            int A= UnityEngine.Random.Range(1,11);
            TEsferaRadio.text= string.Empty + A;
            // Stores 4·A³, which is 32 for A = 2.
            ControladorPaneles.Respuesta= 4*A*A*A; 
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
