/*
 * Holds the inputs for a generation run: a language string, two maps from string keys to option
 * collections, two string-to-string maps, and a list of strings named Liens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuickSizeBO.QuickspecData
{
    public class QSD_DonneesDeGeneration
    {
        public String langue { get; set; }

        public Dictionary<String, Collection<QSD_Option>> options { get; set; }
        public Dictionary<String, Collection<QSD_Option>> optionsManuelles { get; set; }
        public Dictionary<String, String> variables { get; set; }
        public Dictionary<String, String> usersFFF { get; set; }

        public Collection<string> Liens { get; set; }

        /// <summary>
        /// Every collection starts empty, so callers can add entries without null checks unless a
        /// setter later replaces one with null.
        /// </summary>
        public QSD_DonneesDeGeneration()
        {
            options = new Dictionary<String, Collection<QSD_Option>>();
            optionsManuelles = new Dictionary<String, Collection<QSD_Option>>();
            variables = new Dictionary<String, String>();
            usersFFF = new Dictionary<String, String>();
            Liens = new Collection<string>();
        }
    }
}
