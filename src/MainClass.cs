/*
 * Sets up the console window, then starts a game by constructing Tela.
 */
using System;

namespace Forca
{
	class MainClass
	{
		public static void Main (string[] args)
		{
			Console.Title= "Jogo da Forca 1.01 - by SELRORA";
			Console.SetWindowSize (36,30);
			Tela t = new Tela ();
		}
	}
}
