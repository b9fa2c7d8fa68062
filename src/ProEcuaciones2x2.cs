/*
 * Produces a word problem that reduces to two linear equations in two unknowns. Two values x and y
 * from 50 to 100 are drawn, and z from 0 to 11 picks one of twelve statements; each pair of cases
 * shares a scenario but asks for a different unknown. The statement is built from sums and
 * weighted sums of x and y, and the unknown being asked for is stored in both Respuesta fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProEcuaciones2x2 : MonoBehaviour {

    public Text TextEnunciado;

    public void Start() {
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        // The upper bound is 101 because Unity's integer Random.Range excludes its maximum, so 100
        // can be drawn.
        int x = Random.Range(50, 101);
        int y = Random.Range(50, 101);

        int z = Random.Range(0, 12);
//----------------PRIMER TIPO DE PROBLEMA-------------------//
        if (z == 0)
        {
            int Num1 = x + y;
            // Cars count 4 wheels and motorcycles 2. With x at least 50 and y at most 100, 4x − 2y
            // is never negative, and its smallest value is 0 at x=50, y=100. Example: x=60 and
            // y=70 give 130 vehicles and a difference of 100.
            int Num2 = 4 * x - 2 * y;

            TextEnunciado.text = "En un taller hay " + Num1 + " vehículos entre carros y motos. Si el número de ruedas de carro menos el número de ruedas de moto es " + Num2 + " ¿Cuántos carros hay?";
            // The unknown being asked for is the answer; the other value only shapes the numbers
            // in the text.
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 1)
        {
            int Num1 = x + y;
            int Num2 = 4 * x - 2 * y;

            TextEnunciado.text = "En un taller hay " + Num1 + " vehículos entre carros y motos. Si el número de ruedas de carro menos el número de ruedas de moto es " + Num2 + " ¿Cuántas motos hay?";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

//----------------SEGUNDO TIPO DE PROBLEMA-------------------//
        if (z == 2)
        {
            // x is replaced by three times y, so the perimeter is 8y; y=60 gives 480 m, a width of
            // 60 and a length of 180.
            x = 3 * y;

            int Num1 = 2 * x + 2 * y;

            TextEnunciado.text = "Un terreno rectangular tiene un perímetro de " + Num1 + "m. Si el largo es el triple de ancho. ¿Cuál es el ancho del terreno? ";
            // The width y is the answer, and the perimeter fixes it uniquely because the length is
            // a known multiple of it.
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 3)
        {
            x = 3 * y;

            int Num1 = 2 * x + 2 * y;

            TextEnunciado.text = "Un terreno rectangular tiene un perímetro de " + Num1 + "m. Si el largo es el triple de ancho. ¿Cuál es el largo del terreno? ";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 4)
        {
            // With the length doubled the perimeter is 6y, so y=55 gives 330 m and a length of
            // 110.
            x = 2 * y;

            int Num1 = 2 * x + 2 * y;

            TextEnunciado.text = "Un terreno rectangular tiene un perímetro de " + Num1 + "m. Si el largo es el doble de ancho. ¿Cuál es el ancho del terreno? ";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 5)
        {
            x = 2 * y;

            int Num1 = 2 * x + 2 * y;

            TextEnunciado.text = "Un terreno rectangular tiene un perímetro de " + Num1 + "m. Si el largo es el doble de ancho. ¿Cuál es el largo del terreno? ";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

//----------------TERCER TIPO DE PROBLEMA-------------------//
        if (z == 6)
        {
            int Num1 = x + y;
            // Heads count each animal once, and legs count 4 per cow and 2 per goose; x=70 and
            // y=80 give 150 heads and 440 legs.
            int Num2 = 4 * x + 2 * y;

            TextEnunciado.text = "En una granja hay vacas y gansos. Si se cuentas las cabezas hay " + Num1 + " y si se cuentas las patas hay " + Num2 + ". ¿Cuántas vacas hay?";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 7)
        {
            int Num1 = x + y;
            int Num2 = 4 * x + 2 * y;

            TextEnunciado.text = "En una granja hay vacas y gansos. Si se cuentas las cabezas hay " + Num1 + " y si se cuentas las patas hay " + Num2 + ". ¿Cuántos gansos hay?";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

//----------------CUARTO TIPO DE PROBLEMA-------------------//
        if (z == 8)
        {
            int Num1 = x + y;
            // Coin count and total value; x=50 and y=100 give 150 coins worth 25000.
            int Num2 = 100 * x + 200 * y;

            TextEnunciado.text = "Laura tiene " + Num1 + " monedas en el bolsillo de su pantalón, de dos denominaciones $100 y $200. Si el valor total de las monedas es de $" + Num2 + ". ¿Cuántas monedas de $100 tiene?";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 9)
        {
            int Num1 = x + y;
            int Num2 = 100 * x + 200 * y;

            TextEnunciado.text = "Laura tiene " + Num1 + " monedas en el bolsillo de su pantalón, de dos denominaciones $100 y $200. Si el valor total de las monedas es de $" + Num2 + ". ¿Cuántas monedas de $200 tiene?";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

//----------------QUINTO TIPO DE PROBLEMA-------------------//
        if (z == 10)
        {
            int Num1 = x + y;
            // Ticket prices are 1500 and 4000; the largest total, 550000 at x=y=100, stays well
            // within int range.
            int Num2 = 1500 * x + 4000 * y;

            TextEnunciado.text = "La boleta de entrada a un circo cuesta $1.500 para niños y $4.000 para adultos. El sábado ingresaron " + Num1 + " personas y se recogieron $" + Num2 + " en boletería ¿Cuántos niños ingresaron?";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (z == 11)
        {
            int Num1 = x + y;
            int Num2 = 1500 * x + 4000 * y;

            TextEnunciado.text = "La boleta de entrada a un circo cuesta $1.500 para niños y $4.000 para adultos. El sábado ingresaron " + Num1 + " personas y se recogieron $" + Num2 + " en boletería ¿Cuántos adultos ingresaron?";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
