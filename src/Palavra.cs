/*
 * Holds a fixed list of 23 words and their hints in parallel arrays, where each hint sits at the
 * same index as its word, and picks one at random for a round. newPalavra draws an index into the
 * static palavraEscolhida and returns that word as a char array. getPalavra and getDica then read
 * the word and hint at that same index. Because the index is static, every instance shares the
 * current choice. newPalavra must run before the getters, which otherwise read index 0.
 */
using System;
namespace Forca
{
	class Palavra
	{
		private String[] palavra;
		private String[] dica;
		/// <summary>
		/// Static, so a draw made through one instance changes what getPalavra and getDica return
		/// on every instance.
		/// </summary>
		protected static int palavraEscolhida;
		private int totalPalavras;



		public Palavra ()
		{
			// Must equal the number of entries filled below; a larger value leaves null slots that
			// randPalavra could pick, and a smaller one makes the assignments overflow the arrays.
			totalPalavras = 23;
			palavra = new String[totalPalavras];
			dica = new String[totalPalavras];
			palavra [0] = "Cachorro";
			palavra [1] = "Gato";
			palavra [2] = "Televisao";
			palavra [3] = "Carro";
			palavra [4] = "Computador";
			palavra [5] = "Estante";
			palavra [6] = "Janelas";
			palavra [7] = "Praia";
			palavra [8] = "Telefone";
			palavra [9] = "Cambio";
			palavra [10] = "Pesquisa";
			palavra [11] = "Presidente";
			palavra [12] = "Perfume";
			palavra [13] = "Telhado";
			palavra [14] = "Interior";
			palavra [15] = "Esteriotipo";
			palavra [16] = "Revolver";
			palavra [17] = "Jujuba";
			palavra [18] = "Sapato";
			palavra [19] = "Condominio";
			palavra [20] = "Lasanha";
			palavra [21] = "Tempero";
			palavra [22] = "Parede";
			dica [0] = "Tem 4 patas";
			dica [1] = "Gosta de Whiskas sache :3";
			dica [2] = "Nela pode-se ver filmes";
			dica [3] = "É poluente";
			dica [4] = "É burro, mas extremamente obediente";
			dica [5] = "Usada para por objetos pessoais";
			dica [6] = "Tradução de um sistema operacional muito conhecido";
			dica [7] = "Lugar onde se sente mormaço";
			dica [8] = "Possui botões";
			dica [9] = "Geralmente tem uma alacanca para mexer nele";
			dica [10] = "Você faz muito no Google";
			dica [11] = "Cargo altíssimo dentro de uma empresa";
			dica [12] = "Tem um aroma bom";
			dica [13] = "Toda casa tem";
			dica [14] = "É afastado da cidade grande";
			dica [15] = "Imagem preconcebida de alguma pessoa";
			dica [16] = "É letal, e proibido no Brasil";
			dica [17] = "Pode ser um doce, seu suposto amor";
			dica [18] = "É mais comum os homens usarem";
			dica [19] = "Quem mora em apartamento, deve pagar mensalmente uma taxa dele";
			dica [20] = "Os maconheiros gostam muito";
			dica [21] = "Melhora o sabor dos alimentos";
			dica [22] = "Há cimento em sua composição";
		}

		public String getDica(){
			return dica [palavraEscolhida];
		}

		private String randPalavra ()
		{
			Random r = new Random ();
			// Next(23) yields 0 to 22, always a valid index into both arrays.
			palavraEscolhida = r.Next(totalPalavras);
			return palavra [palavraEscolhida];
		}

		public char[] newPalavra ()
		{
			String p = randPalavra ();
			char[] s = new char[p.Length];
			for (int i = 0; i < p.Length; i++) {
				s [i] = Convert.ToChar (p.Substring (i, 1));
			}
			return s;
		}

		public char[] getPalavra ()
		{
			// Builds a fresh array on each call, so callers can keep or change it without touching
			// the stored word.
			char[] p = new char[palavra [palavraEscolhida].Length];
			for (int a =0; a < p.Length; a++)
				p[a] = Convert.ToChar (palavra [palavraEscolhida].Substring (a, 1));
			return p;
		}




	}
}
