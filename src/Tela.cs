/*
 * Runs one hangman round on the console and then offers a replay. The constructor draws a word,
 * fills a mask of '_' of the same length and at once enters game. game loops imprime, getChar and
 * joga until the mask has no blanks or the six attempts run out. joga and revela read the word
 * back through getPalavra, so they rely on the index set by newPalavra. repete either exits the
 * process or calls Main again for a new round.
 */
using System;

namespace Forca
{
	class Tela
	{
		private char[] palpite;
		private Palavra p = new Palavra();
		private int tentativas;

		public Tela()
		{
			tentativas = 6;
			palpite = new char[p.newPalavra ().Length];
			for (int i =0; i < palpite.Length; i++)
				palpite[i] = '_';
			game();
		}
		public void imprime()
		{
			Console.Clear ();
			Console.WriteLine ("Tentativas restantes: "+tentativas+"\n");
			for (int i = 0; i < palpite.Length; i++)
				Console.Write (palpite [i]+" ");
			Console.WriteLine ("\n"+p.getDica());
			Console.WriteLine ();
		}

		public void joga (char c)
		{
			bool contem=false;
			char[] palavra=p.getPalavra();
			for (int a = 0; a < palpite.Length; a++) {
				// Letters match in either case, and the mask takes the word's own case: guessing
				// 'g' against "Gato" fills 'G'. Repeating an already revealed letter costs
				// nothing.
				if (palavra[a] == char.ToUpper (c)) {
					palpite [a] = char.ToUpper (c);
					contem = true;
				}
				if (palavra[a] == char.ToLower (c)) {
					palpite [a] = char.ToLower (c);
					contem = true;
				}
			}
			if (!contem)
				tentativas--;
		}

		public void game()
		{
			do {
				if (status ()) {
					imprime ();
					joga (getChar ());
					Console.Clear ();
				}
			} while (tentativas > 0 && status ());
			// The loop ends either with attempts at zero (loss) or with no blanks left (win).
			if (tentativas == 0) {
				Console.WriteLine ("A palavra era:");
				revela ();
				Console.ReadKey ();
				repete ();
			} 
			else {
				Console.WriteLine ("Você acertou!");
				revela ();
				Console.ReadKey ();
				repete ();
			}

		}
		public char getChar ()
		{
			Console.WriteLine ("Escolha uma letra");
			char ret = ' ';
			do {
				try {
					String read = Console.ReadLine ();
					// An empty line makes Substring throw, which the catch turns into a retry.
					// Only the first character of longer input is kept.
					ret = Convert.ToChar (read.Substring (0, 1)); 
				} catch (Exception) {
					Console.WriteLine ("Insira um caracter válido \nPressione uma tecla para continuar");
					Console.ReadKey ();
					imprime ();
				}
			} while (ret == ' ');
			return ret;
		}

		public bool status()
		{
			for (int a = 0; a < palpite.Length; a++)
				if (palpite [a] == '_')
					return true;
			return false;
		}

		public void revela()
		{
			char[] px = p.getPalavra ();
			for (int a =0; a < px.Length; a++)
				Console.Write (px[a]+" ");
			Console.WriteLine ();
		}

		public void repete ()
		{
			Console.WriteLine ("Jogar novamente? (S/N)");
			char a = ' ';
			do {
				try {
					// Convert.ToChar(string) throws unless the input is exactly one character, so
					// longer answers land in the catch.
					a= Char.ToUpper(Convert.ToChar (Console.ReadLine ()));
					if (a != 'N' && a != 'S')
						Console.WriteLine ("Por favor, escolha uma opção válida");
				} catch (Exception) {
					Console.WriteLine ("Por favor, escolha uma opção válida");
				}
			} while (a != 'N' && a != 'S');
			switch (a) {
			case 'S':
				Console.Clear ();
				MainClass.Main (null);
				break;
			case 'N':
				Environment.Exit(0);
				break;
			}
		}


	}

}
