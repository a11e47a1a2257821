/*
 * Reads an exchange XML file into in-memory collections and answers lookups against them.
 * LoadFromXML first stores the language, a path, and the exchange rate and currency symbol in
 * GestionnaireVariable statics. It does this before parsing options, because option prices are
 * formatted from those statics. Option elements with a non-empty id go into options and those
 * without one go into optionsManuelles, both grouped by their opt_signetnom value. Variables, FFF
 * files and link filenames fill the remaining collections, which the internal get methods then
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Collections.ObjectModel;

namespace PriceListEditV2
{
    /// <summary>
    /// One instance holds the data of one exchange file. Loading only adds to the collections and
    /// never clears them, so it is meant to load a single file.
    /// </summary>
    public class DonneesDeGeneration
    {
        private string _langue;
        public string langue { get { return _langue; } set { _langue = value; } }

        private string _unifilairePath;
        public string unifilairePath { get { return _unifilairePath; } set { _unifilairePath = value; } }

        /// <summary>
        /// Options whose XML element has a non-empty id, grouped by signet name; several options
        /// may share one key.
        /// </summary>
        private Dictionary<string, Collection<Option>> _options;
        public Dictionary<string, Collection<Option>> options { get { return _options; } set { _options = value; } }

        /// <summary>
        /// Options whose XML element has no id or an empty id, grouped by signet name like options.
        /// </summary>
        private Dictionary<string, Collection<Option>> _optionsManuelles;
        public Dictionary<string, Collection<Option>> optionsManuelles { get { return _optionsManuelles; } set { _optionsManuelles = value; } }

        /// <summary>
        /// Variable values keyed by opt_signetnom; a missing attribute yields an empty key or
        /// value.
        /// </summary>
        private Dictionary<string, string> _variables;
        public Dictionary<string, string> variables { get { return _variables; } set { _variables = value; } }

        /// <summary>
        /// Maps a key derived from each selected FFF filename to the full filename.
        /// </summary>
        private Dictionary<string, string> _usersFFF;
        public Dictionary<string, string> usersFFF { get { return _usersFFF; } set { _usersFFF = value; } }

        /// <summary>
        /// Filenames read from the links section, in document order.
        /// </summary>
        private Collection<string> _liens;
        public Collection<string> Liens { get { return _liens; } set { _liens = value; } }

        /// <summary>
        /// Every collection starts empty, so lookups return empty results instead of failing when
        /// nothing has been loaded.
        /// </summary>
        public DonneesDeGeneration()
        {
            options = new Dictionary<string, Collection<Option>>();
            optionsManuelles = new Dictionary<string, Collection<Option>>();
            variables = new Dictionary<string, string>();
            usersFFF = new Dictionary<string, string>();
            Liens = new Collection<string>();
        }

        /// <summary>
        /// Flattens both option dictionaries, drops duplicates by Option equality, and keeps
        /// options whose tab matches nomOnglet in any case. stateValue is compared with the
        /// upper-cased optionState without being upper-cased itself, so callers must pass it in
        /// upper case: "OUI" matches a state of "oui", but "Oui" matches nothing.
        /// </summary>
        internal Collection<Option> getOptionsByStateValue(string nomOnglet, string stateValue)
        {
            return new Collection<Option>(options.SelectMany(cleval => cleval.Value).Union(optionsManuelles.SelectMany(cleval => cleval.Value)).Where(opt => opt.onglet.ToUpper().Equals(nomOnglet.ToUpper()) && opt.optionState.ToUpper().Equals(stateValue)).ToList());
        }
        internal string getVariableValue(string varName)
        {
            // The lookup key is varName after Outils.RemoveEndDigit, so numbered names are reduced
            // to their key before the lookup.
            string cle = Outils.RemoveEndDigit(varName);
            if (variables.ContainsKey(cle) && variables[cle] != null)
            {
                return variables[cle];
            }
            // An absent key or a null value both give an empty string.
            return "";
        }
        /// <summary>
        /// Looks up signetNom exactly as given, with no normalization, and returns an empty string
        /// when there is no entry.
        /// </summary>
        internal string getFFFFile(string signetNom)
        {
            if (usersFFF.ContainsKey(signetNom))
            {
                return usersFFF[signetNom];
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Returns only options with an id (never manual ones) for the signet name after
        /// Outils.GetSignetRealName and then Outils.RemoveEndDigit. The list is new, so sorting or
        /// changing it leaves the dictionary's collection untouched, though the Option objects are
        /// shared. Sort uses Option's default ordering.
        /// </summary>
        internal List<Option> getModuleNameByOptName(string nomSignet)
        {
            List<Option> listOptions = new List<Option>();
            string cle = Outils.RemoveEndDigit(Outils.GetSignetRealName(nomSignet));
            if (options.ContainsKey(cle) && options[cle] != null)
            {
                listOptions.AddRange(options[cle]);
            }
            listOptions.Sort();
            return listOptions;
        }
        /// <summary>
        /// Any exception during loading makes this return false. Collections filled before the
        /// failure keep their entries.
        /// </summary>
        public bool LoadFromXML(string xmlPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the document cannot pull in external DTDs or entities while
                // loading.
                doc.XmlResolver = null;
                doc.Load(xmlPath);
                
                // A missing langue element yields an empty language; the upper-cased value is
                // later used to find FFF filenames.
                langue = getXmlElementValue(doc,"/exchange/argv/langue").ToUpper();
                unifilairePath = getXmlElementValue(doc, "/exchange/argv/unifilairepath");

                // double.Parse follows the current culture. A missing change element gives "",
                // which throws and makes the whole load return false.
                GestionnaireVariable.TAUX = double.Parse(getXmlElementValue(doc, "/exchange/argv/change"));
                GestionnaireVariable.SYMBOLE = getXmlElementValue(doc, "/exchange/argv/symbol");
                // The order matters: both option parsers format prices with TAUX and SYMBOLE, so
                // those must be set first. Each parser reads the same options section and splits
                // it by the presence of an id.
                getOptionsXML(doc);
                getOptionsManuellesXML(doc);
                getVariablesXML(doc);
                getFFFUserXML(doc, langue);
                getPJXML(doc);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Reads only the first links element; a child without a filename attribute throws and
        /// aborts the load.
        /// </summary>
        private void getPJXML(XmlDocument doc)
        {
            XmlNode LinkNode = doc.SelectNodes("exchange/links").Item(0);
            if (LinkNode != null)
            {
                foreach (XmlElement link in LinkNode.ChildNodes)
                {
                    Liens.Add(link.Attributes["filename"].Value);
                }
            }
        }
        /// <summary>
        /// Each entry has its own try block, so a missing attribute or a duplicate key skips only
        /// that entry. For example, with language "FR" and file "X_FR_FFF_Intro2.doc",
        /// IndexOf("FR_FFF_") gives 2. The substring then starts at 2+2+1=5, giving
        /// "FFF_Intro2.doc", and ".doc" is removed before RemoveEndDigit. If the prefix is absent,
        /// the whole filename is used.
        /// </summary>
        private void getFFFUserXML(XmlDocument doc,string expectedLanguage)
        {
            XmlNode fffNode = doc.SelectNodes("exchange/selectedfff").Item(0);
            if (fffNode != null)
            {
                string file;
                int pos1;
                string cle;
                foreach (XmlElement fff in fffNode.ChildNodes)
                {
                    try
                    {
                        file = fff.Attributes["filename"].Value;
                        pos1 = file.IndexOf(expectedLanguage.ToUpper() + "_FFF_");
                        cle = Outils.RemoveEndDigit(file.Substring(pos1 < 0 ? 0 : pos1 + expectedLanguage.Length + 1).Replace(".doc", ""));

                        usersFFF.Add(cle, file);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// A repeated variable name makes Dictionary.Add throw, which aborts the load.
        /// </summary>
        private void getVariablesXML(XmlDocument doc)
        {
            XmlNode varsNode = doc.SelectNodes("exchange/vars").Item(0);
            if (varsNode != null)
            {
                string name, value;

                foreach (XmlElement opt in varsNode.ChildNodes)
                {
                    name = "";
                    value = "";
                    if(opt.Attributes["opt_signetnom"] != null)
                    {
                        name = opt.Attributes["opt_signetnom"].Value;
                    }
                    if (opt.Attributes["value"] != null)
                    {
                        value = opt.Attributes["value"].Value;
                    }
                    variables.Add(name, value);
                }
            }
        }
        /// <summary>
        /// Builds options only from elements with a missing or empty id. These get id "" and do not
        /// take opt_modulecomp or var children. Every other attribute is optional, but a
        /// non-integer qte throws and aborts the load.
        /// </summary>
        private void getOptionsManuellesXML(XmlDocument doc)
        {
            // options
            XmlNode optionsNode = doc.SelectNodes("exchange/options").Item(0);
            if (optionsNode != null)
            {
                Option option;
                foreach (XmlElement opt in optionsNode.ChildNodes)
                {
                    if (opt.Attributes["id"] == null || opt.Attributes["id"].Value == "")
                    {
                        option = new Option();
                        option.id = "";
                        if (opt.Attributes["name"] != null)
                        {
                            option.name = opt.Attributes["name"].Value;
                        }
                        if (opt.Attributes["qte"] != null)
                        {
                            option.quantite = int.Parse(opt.Attributes["qte"].Value);
                        }
                        if (opt.Attributes["opt_signetnom"] != null)
                        {
                            option.SignetNom = opt.Attributes["opt_signetnom"].Value;
                        }
                        if (opt.Attributes["optcom_text"] != null)
                        {
                            option.commentaireRemplacementDataModule = opt.Attributes["optcom_text"].Value;
                        }
                        if (opt.Attributes["optcom_file"] != null)
                        {
                            option.docummentRemplacementDataModule = opt.Attributes["optcom_file"].Value;
                        }
                        if (opt.Attributes["comro"] != null)
                        {
                            option.commentaireReadOnly = opt.Attributes["comro"].Value;
                        }
                        if (opt.Attributes["ongletname"] != null)
                        {
                            option.onglet = opt.Attributes["ongletname"].Value;
                        }
                        if (opt.Attributes["optionstate"] != null)
                        {
                            option.optionState = opt.Attributes["optionstate"].Value;
                        }
                        if (opt.Attributes["prixvente"] != null)
                        {
                            option.prixVente = Outils.FormatMontantSymbole(opt.Attributes["prixvente"].Value, GestionnaireVariable.TAUX, GestionnaireVariable.SYMBOLE, 0);
                        }
                        if (opt.Attributes["prixoffre"] != null)
                        {
                            option.prixOffre = Outils.FormatMontantSymbole(opt.Attributes["prixoffre"].Value, GestionnaireVariable.TAUX, GestionnaireVariable.SYMBOLE, 0);
                        }

                        // Creates the group on first use, or replaces a null one, so every option
                        // with the same signet name ends up in one collection.
                        if (!optionsManuelles.ContainsKey(option.SignetNom))
                        {
                            optionsManuelles.Add(option.SignetNom, new Collection<Option>());
                        }
                        else if (optionsManuelles[option.SignetNom] == null)
                        {
                            optionsManuelles[option.SignetNom] = new Collection<Option>();
                        }
                        optionsManuelles[option.SignetNom].Add(option);
                    }
                }
            }

        }
        /// <summary>
        /// Builds options from elements with a non-empty id, reading the same attributes as the
        /// manual parser plus opt_modulecomp and child var elements.
        /// </summary>
        private void getOptionsXML(XmlDocument doc)
        {
            // options
            XmlNode optionsNode = doc.SelectNodes("exchange/options").Item(0);
            if (optionsNode != null)
            {
                Option option;
                foreach (XmlElement opt in optionsNode.ChildNodes)
                {
                    if (opt.Attributes["id"] != null && opt.Attributes["id"].Value != "")
                    {
                        option = new Option();
                        option.id = opt.Attributes["id"].Value;
                        if (opt.Attributes["name"] != null)
                        {
                            option.name = opt.Attributes["name"].Value;
                        }
                        if (opt.Attributes["qte"] != null)
                        {
                            option.quantite = int.Parse(opt.Attributes["qte"].Value);
                        }
                        if (opt.Attributes["opt_signetnom"] != null)
                        {
                            option.SignetNom = opt.Attributes["opt_signetnom"].Value;
                        }
                        if (opt.Attributes["pt_modulesimp"] != null)
                        {
                        }
                        if (opt.Attributes["opt_modulecomp"] != null)
                        {
                            option.moduleComplexe = opt.Attributes["opt_modulecomp"].Value;
                        }
                        if (opt.Attributes["optcom_text"] != null)
                        {
                            option.commentaireRemplacementDataModule = opt.Attributes["optcom_text"].Value;
                        }
                        if (opt.Attributes["optcom_file"] != null)
                        {
                            option.docummentRemplacementDataModule = opt.Attributes["optcom_file"].Value;
                        }
                        if (opt.Attributes["comro"] != null)
                        {
                            option.commentaireReadOnly = opt.Attributes["comro"].Value;
                        }
                        if (opt.Attributes["ongletname"] != null)
                        {
                            option.onglet = opt.Attributes["ongletname"].Value;
                        }
                        if (opt.Attributes["optionstate"] != null)
                        {
                            option.optionState = opt.Attributes["optionstate"].Value;
                        }
                        if (opt.Attributes["prixvente"] != null)
                        {
                            option.prixVente = Outils.FormatMontantSymbole(opt.Attributes["prixvente"].Value, GestionnaireVariable.TAUX, GestionnaireVariable.SYMBOLE, 0);
                        }
                        if (opt.Attributes["prixoffre"] != null)
                        {
                            option.prixOffre = Outils.FormatMontantSymbole(opt.Attributes["prixoffre"].Value, GestionnaireVariable.TAUX, GestionnaireVariable.SYMBOLE, 0);
                        }

                        // Each var child stores its id attribute as the key and its text as the
                        // value. A missing id or a repeated id throws and aborts the load.
                        foreach (XmlElement subtag in opt.ChildNodes)
                        {
                            if (subtag.Name == "var")
                            {
                                option.ParametresCalcules.Add(subtag.Attributes["id"].Value, subtag.InnerText);
                            }
                        }

                        // Same grouping rule as for manual options: create the group if it is
                        // absent or null, then append.
                        if (!options.ContainsKey(option.SignetNom))
                        {
                            options.Add(option.SignetNom, new Collection<Option>());
                        }
                        else if (options[option.SignetNom] == null)
                        {
                            options[option.SignetNom] = new Collection<Option>();
                        }
                        options[option.SignetNom].Add(option);
                    }
                }
            }

        }

        /// <summary>
        /// Returns the inner text of the first child of the node at the absolute path. A missing
        /// node or an empty element throws, and that gives an empty string here.
        /// </summary>
        private string getXmlElementValue(XmlDocument doc, string path)
        {
            try
            {
                return doc.SelectSingleNode(path).FirstChild.InnerText;
            }
            catch
            {
                return "";
            }
        }
    }
}
