/*
 * Runs the built game as a child process and reads its output up to the first letter prompt. It
 * recovers the secret word by matching the printed hint against a Palavra subclass. Each test then
 * sends a scripted input, closes the game's input, waits for it to exit and checks the whole
 * transcript, which is saida followed by the remaining output.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Xunit;

namespace Forca.Tests
{
	// Plays whole rounds of the built Forca.exe under mono, through its standard input and output.
	public class TelaTest
	{
		class Dica : Palavra
		{
			// The word whose hint the game has shown.
			public static string Palavra (string saida)
			{
				Forca.Palavra p = new Forca.Palavra ();
				// Steps palavraEscolhida from 0 until the hint appears as a whole line, then
				// leaves it at that index; RodadaGanha relies on this when it reads the hint from
				// a fresh Palavra.
				for (palavraEscolhida = 0; !saida.Contains ("\n" + p.getDica () + "\n"); palavraEscolhida++)
					;
				return new string (p.getPalavra ());
			}
		}

		Process jogo;
		StringBuilder saida = new StringBuilder ();

		// Starts the game and reads up to its first prompt; returns the word to guess.
		string Inicia ()
		{
			var info = new ProcessStartInfo ("mono", "Forca.exe") {
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.UTF8,
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
			};
			// Keeps the output UTF-8 so the accented prompts match.
			info.EnvironmentVariables ["LANG"] = "C.UTF-8";
			jogo = Process.Start (info);
			while (!saida.ToString ().EndsWith ("Escolha uma letra\n")) {
				int c = jogo.StandardOutput.Read ();
				Assert.NotEqual (-1, c);
				saida.Append ((char)c);
			}
			return Dica.Palavra (saida.ToString ());
		}

		// Types the rest of the input, which must end the game, and returns all it printed.
		string Termina (string entrada)
		{
			jogo.StandardInput.Write (entrada);
			jogo.StandardInput.Close ();
			// Starting the read before waiting keeps the child from blocking on a full output
			// pipe.
			var resto = jogo.StandardOutput.ReadToEndAsync ();
			bool saiu = jogo.WaitForExit (30000);
			if (!saiu)
				jogo.Kill ();
			Assert.True (saiu, "the game did not end");
			Assert.Equal (0, jogo.ExitCode);
			return saida + resto.Result;
		}

		static string Soletra (string palavra)
		{
			return string.Concat (palavra.Select (c => c + " "));
		}

		static int Conta (string texto, string parte)
		{
			// Counts non-overlapping occurrences; for example, "abab" with "ab" gives (4 - 0) / 2
			// = 2.
			return (texto.Length - texto.Replace (parte, "").Length) / parte.Length;
		}

		[Fact]
		public void RodadaGanha ()
		{
			string palavra = Inicia ();
			string dica = new Forca.Palavra ().getDica ();
			Assert.Contains ("Tentativas restantes: 6\n\n" + string.Concat (Enumerable.Repeat ("_ ", palavra.Length)) + "\n" + dica, saida.ToString ());

			char primeira = char.ToLower (palavra [0]);
			string resto = string.Concat (palavra.ToLower ().Distinct ().Where (c => c != primeira).Select (c => c + "\n"));
			// Sends a blank line (invalid), the first letter twice (so the 6-tries board appears
			// twice), a wrong "1", the other distinct letters, then N to stop.
			string saidaToda = Termina ("\n" + primeira + "\n" + primeira + "\n1\n" + resto + "N\n");

			string achada = string.Concat (palavra.Select (c => char.ToLower (c) == primeira ? c + " " : "_ "));
			Assert.Contains ("Insira um caracter válido", saidaToda);
			Assert.Equal (2, Conta (saidaToda, "Tentativas restantes: 6\n\n" + achada + "\n"));
			Assert.Contains ("Tentativas restantes: 5\n\n" + achada + "\n", saidaToda);
			Assert.Contains ("Você acertou!\n" + Soletra (palavra) + "\n", saidaToda);
		}

		[Fact]
		public void RodadaPerdidaEOutra ()
		{
			string palavra = Inicia ();
			string derrota = string.Concat (Enumerable.Repeat ("1\n", 6));
			// Six wrong guesses lose the round, "x" is an invalid menu answer, S starts a second
			// round that is lost the same way, and N ends the game.
			string saidaToda = Termina (derrota + "x\nS\n" + derrota + "N\n");

			Assert.Contains ("A palavra era:\n" + Soletra (palavra) + "\n", saidaToda);
			int invalida = saidaToda.IndexOf ("Por favor, escolha uma opção válida");
			Assert.True (invalida > 0);
			Assert.Contains ("Tentativas restantes: 6", saidaToda.Substring (invalida));
			Assert.Equal (2, Conta (saidaToda, "A palavra era:"));
		}
	}
}
