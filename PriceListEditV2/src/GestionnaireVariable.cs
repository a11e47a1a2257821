/*
 * Holds the edit's process-wide values as mutable statics, with defaults of 1 for the rate and
 * empty strings for the symbol and font, and a table of bilingual messages looked up by code and
 * language.
 */
using System.Collections.Generic;

namespace PriceListEditV2
{
    // Valeurs globales de l'édition : taux de change et symbole (lus dans le XML d'échange), police par défaut, messages
    internal static class GestionnaireVariable
    {
        public static double TAUX = 1;
        public static string SYMBOLE = "";
        public static string DEFAULTFONT = "";
        public static GestionnaireMessages messages = new GestionnaireMessages();
    }

    internal class GestionnaireMessages
    {
        // code -> { français, anglais }
        private static readonly Dictionary<string, string[]> _messages = new Dictionary<string, string[]>
        {
            { "C_MSG_ERRORNOVALUE", new[] { "Aucune valeur pour ce champ", "No value for this field" } },
            { "C_MSG_ERRORFILENOTFOUND", new[] { "Fichier introuvable :", "File not found:" } },
            { "C_MSG_ARRAYPLUSMOINSVALUE_COL1", new[] { "Désignation", "Description" } },
            { "C_MSG_ARRAYPLUSMOINSVALUE_COL2", new[] { "Prix", "Price" } },
            { "C_MSG_ARRAYPLUSMOINSVALUE_COL3", new[] { "Quantité", "Quantity" } },
        };

        /// <summary>
        /// Each code maps to a pair of texts: index 0 is the French text and index 1 the English
        /// one.
        /// </summary>
        public string getMessage(string code, string langue)
        {
            // Only the exact string "FR" picks French, so "fr", "EN" or null all return the
            // English text. An unknown code throws KeyNotFoundException from the dictionary
            // indexer.
            return _messages[code][langue == "FR" ? 0 : 1];
        }
    }
}
