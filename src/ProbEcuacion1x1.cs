/*
 * Generates one random word problem that reduces to a single linear equation and writes its
 * statement into TextEnunciado. Start calls EstablecerProblema once. That method draws a template
 * index c and a value a, then derives the total b that the statement shows. It finally stores a as
 * the expected answer in the static Respuesta fields of ControladorPaneles and ContrPanelUno.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ProbEcuacion1x1 : MonoBehaviour
{
    public Text TextEnunciado;
 
    // Start is called before the first frame update
    public void Start()
    {
        EstablecerProblema();
    }
    
    private void EstablecerProblema()
    {
        int a = UnityEngine.Random.Range(50, 200);
        int b;
        // Unity's integer Range excludes the upper bound, so c runs from 0 to 20, one value per
        // template below.
        int c = UnityEngine.Random.Range(0, 21);

        if (c == 0)
        {
            // Three consecutive numbers a, a+1 and a+2 add to 3a+3, so for a = 50 the statement
            // shows 153 and the answer is 50. Cases 1 and 2 add offsets 0+1+2+3 = 6 and 0+1+2+3+4
            // = 10 the same way.
            b = 3*a + 3;
            TextEnunciado.text = "La suma de tres números consecutivos es igual a " +b +". De los tres números, ¿cuál es el menor?";
        }
        else if (c == 1)
        {
            b = 4*a + 6;
            TextEnunciado.text = "La suma de cuatro números consecutivos es igual a " +b +". De los cuatro números, ¿cuál es el menor?";
        }
        else if (c == 2)
        {
            b = 5*a + 10;
            TextEnunciado.text = "La suma de cinco números consecutivos es igual a " +b +". De los cinco números, ¿cuál es el menor?";
        }
        else if (c == 3)
        {
            a = UnityEngine.Random.Range(10, 40);
            // Juan is a and Pedro is 2a, so the sum is 3a. Cases 4 and 5 use 4a and 5a with
            // smaller ranges of a.
            b = 3*a;
            TextEnunciado.text = "La edad de Pedro es el doble de la Juan y ambas edades suman " + b + ". Hallar la edad de Juan.";
        }
        else if (c == 4)
        {
            a = UnityEngine.Random.Range(10, 30);
            b = 4*a;
            TextEnunciado.text = "La edad de Pedro es el triple de la Juan y ambas edades suman " + b + ". Hallar la edad de Juan.";
        }
        else if (c == 5)
        {
            a = UnityEngine.Random.Range(10, 23);
            b = 5*a;
            TextEnunciado.text = "La edad de Pedro es cuatro veces la de Juan y ambas edades suman " + b + ". Hallar la edad de Juan.";
        }
        else if (c == 6)
        {
            // Two numbers a and k·a sum to (k+1)·a, so multiplier 2 gives 3a. Here a keeps its
            // 50–199 range.
            b = 3*a;
            TextEnunciado.text = "El mayor de dos números es 2 veces el menor y ambos suman " + b + ". Hallar el número menor.";
        }
        else if (c == 7)
        {
            b = 4*a;
            TextEnunciado.text = "El mayor de dos números es 3 veces el menor y ambos suman " + b + ". Hallar el número menor.";
        }
        else if (c == 8)
        {
            b = 5*a;
            TextEnunciado.text = "El mayor de dos números es 4 veces el menor y ambos suman " + b + ". Hallar el número menor.";
        }
        else if (c == 9)
        {
            b = 6*a;
            TextEnunciado.text = "El mayor de dos números es 5 veces el menor y ambos suman " + b + ". Hallar el número menor.";
        }
        else if (c == 10)
        {
            b = 7*a;
            TextEnunciado.text = "El mayor de dos números es 6 veces el menor y ambos suman " + b + ". Hallar el número menor.";
        }
        else if (c == 11)
        {
            a = UnityEngine.Random.Range(10, 21);
            b = 3*a;
            TextEnunciado.text = "En un hotel de dos pisos hay " + b + " habitaciones. Si las habitaciones del segundo piso son el doble de las primero. ¿Cuántas habitaciones hay en el primer piso?";
        }
        else if (c == 12)
        {
            a = UnityEngine.Random.Range(10, 21);
            b = 4*a;
            TextEnunciado.text = "En un hotel de dos pisos hay " + b + " habitaciones. Si las habitaciones del segundo piso son el triple de las primero. ¿Cuántas habitaciones hay en el primer piso?";
        }
        else if (c == 13)
        {
            int j = UnityEngine.Random.Range(5, 16);
            a = UnityEngine.Random.Range(10, 50);
            // j runs from 5 to 15. With a = 20 and j = 7 the statement shows 47 and the answer is
            // 20.
            b = 2*a + j;
            TextEnunciado.text = "Si al doble de mi edad añado " + j + " tendría " + b + " años. ¿Qué edad tengo?";
        }
        else if (c == 14)
        {
            int j = UnityEngine.Random.Range(5, 16);
            a = UnityEngine.Random.Range(10, 50);
            b = 3*a + j;
            TextEnunciado.text = "Si al triple de mi edad añado " + j + " tendría " + b + " años. ¿Qué edad tengo?";
        }

        // A plain if still runs at most one branch because c holds a single value, and cases 0–14
        // skip all of these.
        if (c == 15)
        {
            // Range(25, 100) gives 25–99, which doubles to an even start from 50 to 198. Three
            // consecutive evens a, a+2 and a+4 add to 3a+6, and the four- and five-number cases
            // add 12 and 20.
            a = UnityEngine.Random.Range(25, 100)*2;
            b = 3*a + 6;
            TextEnunciado.text = "La suma de tres números pares consecutivos es igual a " +b +". De los tres números, ¿cuál es el menor?";
        }

        if (c == 16)
        {
            a = UnityEngine.Random.Range(25, 100)*2;
            b = 4*a + 12;
            TextEnunciado.text = "La suma de cuatro números pares consecutivos es igual a " +b +". De los cuatro números, ¿cuál es el menor?";
        }

        if (c == 17)
        {
            a = UnityEngine.Random.Range(25, 100)*2;
            b = 5*a + 20;
            TextEnunciado.text = "La suma de cinco números pares consecutivos es igual a " +b +". De los cinco números, ¿cuál es el menor?";
        }

        if (c == 18)
        {
            // Adding 1 gives an odd start from 51 to 199. Consecutive odds also step by 2, so the
            // offsets 6, 12 and 20 match the even cases.
            a = (UnityEngine.Random.Range(25, 100)*2)+1;
            b = 3*a + 6;
            TextEnunciado.text = "La suma de tres números impares consecutivos es igual a " +b +". De los tres números, ¿cuál es el menor?";
        }

        if (c == 19)
        {
            a = (UnityEngine.Random.Range(25, 100)*2)+1;
            b = 4*a + 12;
            TextEnunciado.text = "La suma de cuatro números impares consecutivos es igual a " +b +". De los cuatro números, ¿cuál es el menor?";
        }

        if (c == 20)
        {
            a = (UnityEngine.Random.Range(25, 100)*2)+1;
            b = 5*a + 20;
            TextEnunciado.text = "La suma de cinco números impares consecutivos es igual a " +b +". De los cinco números, ¿cuál es el menor?";
        }

        // In every template a is the quantity asked for: the smallest number, Juan's age, the
        // smaller number, the first-floor rooms or my age. It is stored as the answer and then
        // mirrored into ContrPanelUno.
        ControladorPaneles.Respuesta = a;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
