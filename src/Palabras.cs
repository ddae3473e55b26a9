using System;
using System.Collections.Generic;
using BrireTix.WordGameBuilder;
/// <summary>
/// Palabras.
/// 
/// Clase encargada de la generacion automatica de combinaciones de letras asociadas
/// a un numero fijo de las letras seleccionadas (por ejemplo 4).
/// 
/// Se usa una funcion recursiva con ramificaciones laterales, es decir, 
/// arranca en la posicion inicial 0 y va avanzando en cada posicion 
/// para cada nueva posicion se ramifica de forma lateral con todas las iteraciones posibles
/// hasta llegar al maximo numero de letras indicado
/// [abcdefg] [abcdefg] [abcdefg] [abcdefg]
///   posicion  0        1         2          3
///  ej:
/// 	a-b-c-d
/// 	a-b-c-e.....
/// 	...       ...
/// 	g-a-b-c    
/// 	...      ...   
/// 	g-a-b-d
/// </summary>
public class Palabras {
	
	/// <summary>
	/// Found words in the order they were checked; duplicates are already filtered by the
	/// per-position and last-letter checks.
	/// </summary>
	private List<string> words;
	private char[] arrayLetras;
	private int numeroLetras;
	private bool[] estaElegida;
	private char[] comprobadas;
	private char[] comprobadasSub;
	private char[][] comprobadasPos;
	private char[] solucion;	
	public int cont;
	public int contLastletter;
	int numeroComprobadas;
	int numeroComprobadasSub;
	int position;
	int[] numeroComprobadasPos;
	int iteraciones;
	
	
	
	/// <summary>
	/// Generador de palabras.
	/// </summary>
	/// <param name='arrayLetras'>
	/// Array letras seleccionadas en el tablero.
	/// </param>
	/// <param name='numeroLetras'>
	/// Numero de posiciones o de longitud que la palabra puede tener.
	/// </param>
	/// <param name='conti'>
	/// INTERNO (MEMORIA)
	/// Contador que cuenta las letras usadas en una iteracion.
	/// </param>
	public Palabras (char[] arrayLetras, int numeroLetras, int conti){	
		words = new List<string>();
		this.arrayLetras = arrayLetras;
		this.numeroLetras = numeroLetras;
		// One flag per selected letter, so each tile is used at most once per candidate word.
		estaElegida = new bool[arrayLetras.Length];
        comprobadas = new char[arrayLetras.Length];
        comprobadasSub = new char[arrayLetras.Length];
        // comprobadasPos[p] holds letters already tried at position p, so repeated letters do not
        // produce the same branch twice.
        comprobadasPos=new char[numeroLetras][];
        for(int i=0;i<numeroLetras;i++)
        {
            comprobadasPos[i]=new char[arrayLetras.Length];
        }
        
		solucion = new char[numeroLetras];
		cont = conti;
		contLastletter = 0;
        numeroComprobadas=0;
        numeroComprobadasSub=0;
        numeroComprobadasPos=new int[numeroLetras];
        position=0;
        // Number of last-letter visits between resets; for 7 letters and words of 4, 7 - 3 = 4.
        iteraciones=arrayLetras.Length-(numeroLetras-1);
	}
	
	
	/// <summary>
	/// Construirs the palabras.
	/// </summary>
	/// <param name='posi'>
	/// Posición en la que se quiere añadir una letra.
	/// </param>
	public void construirPalabras (int posi) {
                bool isUsedFirst=false;
	        
                // Once the first letter is placed, a first letter already expanded is not explored
                // again.
                if (posi==1) {// Primera letra
                    if (System.Array.IndexOf(comprobadas,solucion[0])==-1)	                
                    {
                        comprobadas[numeroComprobadas]=solucion[0];
                        numeroComprobadas++;
                    }
                    else {
                        isUsedFirst=true;
                    }
                    
	        } 
                if (!isUsedFirst) 
                {
		for (int i = 0; i < arrayLetras.Length; i++) {
		    if (!estaElegida [i]) {
					estaElegida [i] = true;
					solucion [posi] = arrayLetras [i];
					if (posi < numeroLetras - 1) {
						// Entering a deeper position than before starts its tried-letter list
						// empty.
						if (posi != position) {
							// Iteracion de letras. Se cambia de posicion.
							position = posi;
							numeroComprobadasPos [posi + 1] = 0;
							// Borra letras.
							System.Array.Clear (comprobadasPos [posi + 1], 0, comprobadasPos [posi + 1].Length);
						}
						// Only a letter not yet tried at this position opens a new branch.
						if (System.Array.IndexOf (comprobadasPos [posi], arrayLetras [i]) == -1) {
							// Añade la letra actual a usadas de la posición actual.
							comprobadasPos [posi] [numeroComprobadasPos [posi]] = arrayLetras [i];
							numeroComprobadasPos [posi]++;
							construirPalabras (posi + 1);
						}
						// After the last letter at this position, the tried list is cleared for
						// the next branch above it.
						if (i == arrayLetras.Length - 1) {
							// Todas las letras de la posicion usadas, se limpia el array.
							numeroComprobadasPos [posi] = 0;
							System.Array.Clear (comprobadasPos [posi], 0, comprobadasPos [posi].Length);
						}
					} else {
						// At the last position, a repeated letter is skipped so the same word is
						// not looked up twice.
						if (System.Array.IndexOf (comprobadasSub, arrayLetras [i]) == -1) {
							// Añade la última letra.
							comprobadasSub [numeroComprobadasSub] = arrayLetras [i];
							numeroComprobadasSub++;
							comprobarPalabra (solucion);
						}
						contLastletter++;
						// The last-letter filter is cleared every iteraciones visits; a different
						// word length changes when that happens.
						if (contLastletter == iteraciones) {
							contLastletter = 0;
							numeroComprobadasSub = 0;
							System.Array.Clear (comprobadasSub, 0, comprobadasSub.Length);
						}
					}
					// Se añade la letra otra vez como opcion nueva.
					estaElegida [i] = false;   
				}
		  }
                }
	}
	
	/// <summary>
	/// Devuelve todas las palabras.
	/// </summary>
	/// <value>
	/// The all words.
	/// </value>
	public List<string> allWords {
		get { return words; }
	}
	
	/// <summary>
	/// Compruebas las palabras y añade a la lista.
	/// </summary>
	/// <param name='array'>
	/// Posicion actual.
	/// </param>
	private void comprobarPalabra(char[] array) {
	    string arrayString=new string(array);
            // Only strings in the current language's word set count; cont grows with each match.
            if(Language.current.wordSet.Contains(arrayString))
	    {
	    	words.Add(arrayString);
	    	cont ++;
	    }
	}
}
