/*
 * Fills an Aspose.Words document from generation data by treating bookmark names as instructions.
 * Each bookmark handler places a DocumentBuilder on its bookmark and writes text, a table, or
 * content imported from another .doc file; in most paths it then removes the bookmark. Missing
 * data shows up as bold red text in the output. InsertDocument is the shared splice step used by
 * the image, manual-option and schema handlers. String helpers derive variable keys, .doc file
 * names and paragraph indices from bookmark names, and the tree builders record how tracked
 * bookmarks nest by walking the node tree with a stack of open bookmarks.
 */
using System;
using System.IO;
using System.Drawing;
using Aspose.Words;
using Aspose.Words.Tables;
using log4net;
using System.Collections.ObjectModel;
using Aspose.Words.Fields;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Linq;


namespace PriceListEditV2
{
    internal class Outils
    {
        #region "Insers/remplace contenu d'un autre document"

        /// <summary>
        /// chargerDataUnifilaire loads only the XML files named SCHEMA_*.xml from the schema
        /// folder.
        /// </summary>
        private const string _filePrefix = "SCHEMA_";

        // méthode qui permet d'insérer un autre document dans le document courant à la position indiquée
        public static void InsertDocument(Aspose.Words.Node insertAfterNode, Aspose.Words.Document srcDoc)
        {
            // Imported nodes become siblings of the anchor, so the anchor must be block-level;
            // both type tests use the non-short-circuit operator before the throw.
            if (!(insertAfterNode.NodeType == Aspose.Words.NodeType.Paragraph | insertAfterNode.NodeType == Aspose.Words.NodeType.Table))
                throw new System.ArgumentException("The destination node should be either a paragraph or table.");

            // Every imported node is added to the anchor's parent, so the inserted content sits at
            // the same nesting level as the anchor.
            Aspose.Words.CompositeNode dstStory = insertAfterNode.ParentNode;
            // One importer is reused for all nodes so that source styles map the same way each
            // time; with UseDestinationStyles, clashing style names take the destination
            // document's formatting.
            Aspose.Words.NodeImporter importer = new Aspose.Words.NodeImporter(srcDoc, insertAfterNode.Document, Aspose.Words.ImportFormatMode.UseDestinationStyles);
            // Importe chaque section du doc source dans le document destination à la position indiquée
            foreach (Aspose.Words.Section srcSection in srcDoc.Sections)
            {
                // Only the body of each source section is copied; headers, footers and section
                // settings stay behind.
                foreach (Aspose.Words.Node srcNode in srcSection.Body)
                {
                    if (srcNode.NodeType == Aspose.Words.NodeType.Paragraph)
                    {
                        Aspose.Words.Paragraph srcPara = (Aspose.Words.Paragraph)srcNode;
                        // Skips the empty closing paragraph of each section, which would otherwise
                        // add one blank paragraph per source section.
                        if (srcPara.IsEndOfSection && !srcPara.HasChildNodes)
                        {
                            continue;
                        }
                    }
                    Aspose.Words.Node newNode = importer.ImportNode(srcNode, true);
                    dstStory.InsertAfter(newNode, insertAfterNode);
                    // Moving the anchor forward keeps the source order; inserting every node after
                    // the original anchor would reverse it.
                    insertAfterNode = newNode;
                }
            }
        }


        #endregion
        #region "Méthodes qui permet de tester si le style indiqué existe dans le document"

        /// <summary>
        /// Linear scan with case-sensitive ordinal comparison of names; insertSignetManuel uses it
        /// to check a font name against the document's styles.
        /// </summary>
        public static bool existeStyle(Aspose.Words.Document doc, string StyleName)
        {
            foreach (Aspose.Words.Style s in doc.Styles)
            {
                if (s.Name.Equals(StyleName))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
        #region "Méthodes pour le traitement de document"
        // utilsé par exemple pour supprimer les _XXX à la fin d'un signet ajouté
        public static string RemoveEndDigit(string varName)
        {
            // Strips trailing decimal digits one character at a time, e.g. "TOTAL_HT12" →
            // "TOTAL_HT1" → "TOTAL_HT". The name must be non-empty and hold a non-digit before its
            // trailing digits, because the loop keeps reading index i until a character fails to
            // parse.
            int i = varName.Length - 1;
            int result = default(int);
            while (int.TryParse(varName.Substring(i, 1), out result))
            {
                varName = varName.Substring(0, i);
                i -= 1;
            }
            return varName;
        }

        // méthode pour mettre en forme le montant
        public static string FormatMontantSymbole(string str, double taux = 1, string symbole = "", short roundTo = 0)
        {
            // Turns an amount into text grouped by thousands. The symbol, spaces and '=' are
            // stripped, and a parsable value other than "-1" is divided by taux and rounded to
            // roundTo decimals. The integer digits are then grouped by three with spaces, followed
            // by " symbole" when a symbol is given. With '.' as the culture's decimal separator,
            // "1234567.5" with taux 1, roundTo 0 and symbole "€" rounds half to even to 1234568
            // and gives "1 234 568 €".
            string strDec = null;
            string strRetour = "";

            // Null or empty input is handled as zero, so it comes out as "0", plus the symbol when
            // one is given.
            if (string.IsNullOrEmpty(str))
                str = "0";

            strDec = "";

            //Nettoie les données passeées
            str = (string.IsNullOrEmpty(symbole) ? str : str.Replace(symbole, "")).Replace(" ", "").Replace("=", "");

            //cette methode ne gere pas la valeur -1.
            decimal decimalValue = 0;
            // "-1" is kept as is, so it formats to "-1" or "-1 symbole"; CreerTableauPlusMoinValue
            // compares prices with that text to spot options that were not offered. Text that does
            // not parse skips the conversion and is only grouped.
            if (decimal.TryParse(str, out decimalValue) & str != "-1")
            {
                // conversion en es autres deviseqs
                str = Convert.ToString(Math.Round(Convert.ToDouble(str) / taux, roundTo));
            }

            //---- on isole les décimal

            int i = str.IndexOf(".");
            // A dot is searched first, then a comma; strDec keeps the separator and the fraction
            // unchanged, while i moves to the last integer digit.
            if (i == -1)
            {
                i = str.IndexOf(",");
            }

            if (i == -1)
            {
                i = str.Length - 1;
            }
            else
            {
                strDec = str.Substring(i);
                i -= 1;
            }

            string tmp = "";
            // Walks the integer digits right to left. Each full group of three is put in front of
            // strDec with a leading space, except a group that reaches the first character, e.g.
            // "123456" → " 456" → "123 456". One or two leftover leading digits stay in tmp and go
            // in front.
            while (i >= 0)
            {
                tmp = str.Substring(i, 1) + tmp;
                if (tmp.Length == 3)
                {
                    strDec = (i > 0 ? " " : "") + tmp + strDec;
                    tmp = "";
                }
                i -= 1;
            }

            if (!string.IsNullOrEmpty(symbole))
            {
                strRetour = tmp + strDec + " " + symbole;
            }
            else
            {
                strRetour = tmp + strDec;
            }

            return strRetour;
        }


        #endregion
        #region "Méthode qui insert le signet"

        // méthode qui insert le texter dans le signet passé en paramétre si le nom du signet passé en paramétre est trouvé  dans la liste des variables
        public static void insertSignetParNom(Aspose.Words.Bookmark monSignet, DonneesDeGeneration donnees, Aspose.Words.Document doc, ILog log, bool gardeSignet = false)
        {
            // récupérer le nom du signet correctement
            string nomSignet = RemoveEndDigit(monSignet.Name).Substring(4);
            // The lookup key is the bookmark name with its trailing digits removed and its first
            // four characters dropped, e.g. "DDD_TOTAL_HT2" → "TOTAL_HT"; the stripped name needs
            // at least four characters.
            log.Info("nom du signet recherché : " + nomSignet);

            if (donnees.variables.ContainsKey(nomSignet))
            {
                string valeur = donnees.variables[nomSignet];
                log.Info("Signet trouvé dans la liste des variables, valeur : " + valeur);

                // An empty value only clears the bookmark text; only non-empty values reach the
                // total formatting.
                if (!(valeur == ""))
                {
                    //Si c'est un signet de type total alors on ajout le symbole et on remet le montant au taux
                    if(monSignet.Name.StartsWith("DDD_TOTAL")){
                        // Names starting with DDD_TOTAL mark amounts. The value is divided by
                        // TAUX, rounded to a whole number, grouped and followed by SYMBOLE.
                        valeur = Outils.FormatMontantSymbole(valeur, GestionnaireVariable. TAUX, GestionnaireVariable.SYMBOLE, 0);
                        log.Info("Signet de type DDD_TOTAL, conversion aux taux de change et ajout du symbole : " + valeur);
                    }

                    monSignet.Text = valeur;
                }
                else
                {
                    monSignet.Text = "";
                }
            }
            else
            {
                // An unknown key clears the bookmark and adds a new bold red paragraph at it with
                // a localized missing-value message. Any exception while fetching that message
                // falls back to the literal "#NOVALUE".
                log.Info("Signet non trouvé dans la liste des variables");
                // le standard utilisé n'a pas été trouté dans la liste des variabmes
                monSignet.Text = "";
                DocumentBuilder builder = new DocumentBuilder(doc);
                builder.MoveToBookmark(monSignet.Name);
                builder.Font.Color = Color.Red;
                builder.Font.Bold = true;
                builder.InsertParagraph();
                try
                {
                    builder.Write(GestionnaireVariable.messages.getMessage("C_MSG_ERRORNOVALUE", donnees.langue));
                }
                catch
                {
                    builder.Write("#NOVALUE");
                }
            }

            // Bookmark.Remove deletes only the bookmark markers and leaves the written text;
            // gardeSignet keeps the bookmark so it can be found again later.
            if (!gardeSignet)
            {
                monSignet.Remove();
            }
        }


        #endregion
        #region "Méthode qui insert le signet fichier"

        // méthode qui insert le contneu du fichier indiqué par le nom passé en paramétre
        public static void insertSignetImage(Aspose.Words.Bookmark monSignet, DonneesDeGeneration donnees, Aspose.Words.Document doc, string imgPath)
        {
            // Case-insensitive prefix test; bookmarks that do not start with IMG_GE are left
            // untouched.
            if ((monSignet.Name.ToUpper().StartsWith("IMG_GE")))
            {
                string std_ge;
                if (donnees.variables.TryGetValue("s_std_ge", out std_ge))
                {
                    // imgPath is joined without a separator, so it must already end with one; the
                    // variable value is upper-cased to form the file name, e.g. "abc" →
                    // IMG_GE_ABC.doc.
                    string nomFichierToInsert = imgPath + "IMG_GE_" + std_ge.ToUpper() + ".doc";
                    if (System.IO.File.Exists(nomFichierToInsert))
                    {
                        // The file's body is spliced after the paragraph that holds the bookmark
                        // start; InsertDocument throws unless that parent is a paragraph or a
                        // table.
                        InsertDocument(monSignet.BookmarkStart.ParentNode, new Document(nomFichierToInsert));
                    }
                    else
                    {
                        // A missing file is reported in bold red in a new paragraph at the
                        // bookmark.
                        DocumentBuilder builder = new DocumentBuilder(doc);
                        builder.MoveToBookmark(monSignet.Name);
                        builder.Font.Color = Color.Red;
                        builder.Font.Bold = true;
                        builder.InsertParagraph();
                        builder.Write(GestionnaireVariable.messages.getMessage("C_MSG_ERRORFILENOTFOUND",donnees.langue)+" IMGE_GE" + std_ge.ToUpper() + ".doc");
                    }

                    // The bookmark is removed whether or not the file was found, and its text is
                    // kept.
                    monSignet.Remove();
                }
                else
                {
                    // Without an s_std_ge variable, the bookmark is emptied and removed.
                    monSignet.Text = "";
                    monSignet.Remove();
                }
            }
        }


        #endregion
        #region "Méthodes permettant d'insérer un signet manuel"

        //méthode qui insert des signets manuels
        public static void insertSignetManuel(Aspose.Words.Bookmark monSignet, DonneesDeGeneration donnnees, Aspose.Words.Document doc)
        {
            // Options of every state are flattened into one list and sorted by Option's own
            // ordering, which sets the order of the inserted paragraphs.
            List<Option> options = donnnees.optionsManuelles.SelectMany(oo => oo.Value).ToList(); // récupérer toutes les options manuelles du document, toutes stats confondus
            options.Sort();

            // Makes sure the bookmark is cleared and removed on the first matching option only;
            // later matches are added below it. If no option names this bookmark, it stays
            // untouched.
            bool textEffacer = false; // pour ne pas vider en cas de sdemultiples interventions au niveau de la méthode

            DocumentBuilder builder = new DocumentBuilder(doc);
            // The builder is placed before the bookmark is removed and keeps that position
            // afterwards.
            builder.MoveToBookmark(monSignet.Name);

            foreach (Option opd in options)
            {
                //on traite toutes les options qui appartenet à déclanchement passer en paramétre
                if (opd.SignetNom.Equals(monSignet.Name))
                {
                    if (!textEffacer)
                    {
                        monSignet.Text = "";
                        monSignet.Remove();
                        textEffacer = true;
                    }

                    // Each matching option gets its own paragraph. In order of priority it holds
                    // the non-empty replacement text, else the replacement document when that file
                    // exists, else the option name.
                    builder.InsertParagraph();
                    
                    //on test que la police choisi par l'utilisateur existe bien sur  la machine qui lance l'edition
                    if (GestionnaireVariable.DEFAULTFONT != "")
                    {
                        // The font name is checked against the document's style names. When it
                        // matches, the font and size 10 stay set on the builder for all the
                        // options that follow.
                        if (existeStyle(doc, GestionnaireVariable.DEFAULTFONT))
                        {
                            builder.Font.Name = GestionnaireVariable.DEFAULTFONT;
                            builder.Font.Size = 10;
                        }
                        else
                        {
                            // la police existe ppa sur la machine prenant en charge l'edition on n'y touche pas

                        }
                    }

                    // dabord on test le champ remplacement du labelSAP
                    if ((opd.commentaireRemplacementDataModule != null) && !(opd.commentaireRemplacementDataModule == ""))
                    {
                        //cas où on remplace du texte
                        builder.Write(opd.commentaireRemplacementDataModule);
                    }
                    else if ((opd.docummentRemplacementDataModule != null) && (!(opd.docummentRemplacementDataModule == "")) && (System.IO.File.Exists(opd.docummentRemplacementDataModule)))
                    {
                        //cas où le remplacement est assuré par un document
                        InsertDocument(builder.CurrentParagraph, new Document(opd.docummentRemplacementDataModule));
                    }
                    else
                    {
                        //cas  du DataModule
                        builder.Write(opd.name);
                    }

                }
            }

        }
        #endregion
        #region "Méthodes pour insérer un tableau"

        // méthode qui insert un des deux tableaux +Value/-Value
        public static void insertSignetTableau(Aspose.Words.Bookmark monSignet, DonneesDeGeneration donnees, Aspose.Words.Document doc)
        {
            // PLUSVALUE is tested before MOINSVALUE. Both use the options of state "2" for the tab
            // name that follows a fixed-length prefix of 14 or 15 characters, and the minus table
            // puts "- " before each price.
            if (monSignet.Name.Contains("PLUSVALUE"))
            {
                //cas d'une construction de tableau +value


                // ne créer le tableau que si on a des kits à l'affiche ayant un prix positif.
                string nomOnglet = monSignet.Name.Substring(14);

                Collection<Option> options = donnees.getOptionsByStateValue(nomOnglet, "2");

                Outils.CreerTableauPlusMoinValue(monSignet, doc, options, donnees.langue, "", "");
            }
            else if (monSignet.Name.Contains("MOINSVALUE"))
            {
                //cas d'une construction de tableau -value

                // ne créer le tableau que si on a des kits à l'affiche ayant un prix positif.
                string nomOnglet = monSignet.Name.Substring(15);

                Collection<Option> options = donnees.getOptionsByStateValue(nomOnglet, "2");
                Outils.CreerTableauPlusMoinValue(monSignet, doc, options, donnees.langue, "- ", "");
            }
        }

        // méthode qui effectivement construit le tableu
        public static void CreerTableauPlusMoinValue(Bookmark monSignet, Document doc, Collection<Option> options, string langueEdition, string prefix, string suffix)
        {
            // Cleared first, so the bookmark is empty whether or not a table follows.
            monSignet.Text = "";

            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.MoveToBookmark(monSignet.Name);

            // on ne créé le tableau que si on possède des kits
            if (options.Count > 0)
            {
                // The builder already sits at the bookmark, so removing the bookmark here does not
                // move the insertion point.
                monSignet.Remove();

                // Builds a header row of three bold, centered, localized cells. Borders are set
                // once the table has its first cell, and the centering stays in effect for the
                // data rows.
                Aspose.Words.Tables.Table table = builder.StartTable();

                builder.InsertCell();

                table.SetBorders(LineStyle.Single, 0.5, System.Drawing.Color.Black);

                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;

                builder.Font.Bold = true;
                builder.Write(GestionnaireVariable.messages.getMessage("C_MSG_ARRAYPLUSMOINSVALUE_COL1", langueEdition));

                builder.InsertCell();
                builder.Write(GestionnaireVariable.messages.getMessage("C_MSG_ARRAYPLUSMOINSVALUE_COL2", langueEdition));

                builder.InsertCell();
                builder.Write(GestionnaireVariable.messages.getMessage("C_MSG_ARRAYPLUSMOINSVALUE_COL3", langueEdition));

                builder.EndRow();

                foreach (Option opd in options)
                {
                    // Each data row holds the name, price and quantity, not bold.
                    builder.Font.Bold = false;

                    builder.InsertCell();
                    builder.Write(opd.name);

                    //pas d'affichage du prix si c'est -1 car cela indique que l'option n'a pas été proposée ici.
                    builder.InsertCell();
                    // The price cell stays empty when the price is "" or equals the formatted "-1"
                    // marker, e.g. "-1 €" with SYMBOLE "€"; otherwise the prefix and suffix wrap
                    // it.
                    if (!((opd.prixOffre == FormatMontantSymbole("-1", GestionnaireVariable.TAUX, GestionnaireVariable.SYMBOLE, 0)) | (opd.prixOffre == "")))
                    {
                        builder.Write(prefix + opd.prixOffre + suffix);
                    }

                    builder.InsertCell();
                    builder.Write(opd.quantite.ToString());

                    builder.EndRow();
                }
                builder.EndTable();
            }
            else
            {
                // Without options, no table is built and the bookmark is only emptied and removed.
                monSignet.Text = "";
                monSignet.Remove();
            }
        }

        #endregion
        #region "Méthodes pour insérer un signet multiple"

        // méthode qui insert un signet multiple pour le shéma unifilaire
        public static void insertSignetMultiple(string pathModele, DonneesDeGeneration donnees, Aspose.Words.Document doc, Aspose.Words.Bookmark monSignet)
        {
            // Only MUL_UNIFILAIRE bookmarks are handled; others are left as they are.
            if (monSignet.Name.Contains("MUL_UNIFILAIRE"))
            {
                // Schemas are loaded before the template check. With the template present and no
                // schema files, nothing is inserted, but the bookmark is still cleared and
                // removed.
                Collection<ShemaUnifiliaire> shemaUnifiliaires = chargerDataUnifilaire(donnees);

                // The template path is pathModele + FILE + separator + MUL_UNIFILAIRE.doc, so
                // pathModele must end with a separator.
                string modele = pathModele + "FILE" + Path.DirectorySeparatorChar + "MUL_UNIFILAIRE" + ".doc";

                if (System.IO.File.Exists(modele))
                {
                    monSignet.Text = "";

                    DocumentBuilder builder = new DocumentBuilder(doc);
                    builder.MoveToBookmark(monSignet.Name);

                    // For each schema, a paragraph break is inserted at the builder and a filled
                    // template copy is spliced after the returned paragraph. Schemas therefore
                    // follow the order Directory.GetFiles returned them in.
                    monSignet.Remove();

                    // boucler sur tous les shémna
                    foreach (ShemaUnifiliaire schema in shemaUnifiliaires)
                    {
                        // récupérer l'arbre des signets d'un schéma
                        Document docSchema = new Document(modele);

                        // inserer les informaions d'un shéma
                        foreach (Bookmark signet in docSchema.Range.Bookmarks)
                        {
                            // The template is reloaded from disk for every schema so its SPE_
                            // bookmarks exist each time. Only the four SPE_ names are filled and
                            // removed; other bookmarks stay in the inserted copy.
                            switch (signet.Name)
                            {
                                case "SPE_SCHEMANAME":
                                    signet.Text = schema.nom; signet.Remove(); break;

                                case "SPE_SCHEMATITLE":
                                    signet.Text = schema.title; signet.Remove(); break;

                                case "SPE_SCHEMACOMMENT":
                                    signet.Text = schema.commentaire; signet.Remove(); break;

                                case "SPE_SCHEMAIMAGE":

                                    // The image is the .jpg next to the schema XML; the bookmark
                                    // is removed even when that file is missing.
                                    if (System.IO.File.Exists(schema.ImageFileName))
                                    {
                                        // construire le creator
                                        DocumentBuilder builderSchema = new DocumentBuilder(docSchema);
                                        // moove to signet
                                        builderSchema.MoveToBookmark(signet.Name);
                                        // insert image
                                        builderSchema.InsertImage(schema.ImageFileName);
                                    }
                                    signet.Remove();

                                    break;
                            }
                        }

                        // insérer le docSchema dans le fichier de travail
                        InsertDocument( builder.InsertParagraph(), docSchema);

                    }
                }
                else
                {
                    // Without the template file, the bookmark is just emptied and removed.
                    monSignet.Text = "";
                    monSignet.Remove();
                }
            }
        }

        // méthode qui recherche dans le répertoire des fichiers de schémas les shémas adéquats
        private static Collection<ShemaUnifiliaire> chargerDataUnifilaire(DonneesDeGeneration donnees)
        {
            // An empty path or a missing folder gives an empty collection rather than an error.
            Collection<ShemaUnifiliaire> retour = new Collection<ShemaUnifiliaire>();

            if (donnees.unifilairePath != "")
            {
                
                    if (System.IO.Directory.Exists(donnees.unifilairePath))
                    {
                        // Each SCHEMA_*.xml file becomes one ShemaUnifiliaire, whose constructor
                        // reads the XML.
                        string[] files = System.IO.Directory.GetFiles(donnees.unifilairePath, _filePrefix + "*.xml");
                        // récupérer les données de tous les schémas
                        foreach (var file in files)
                        {
                            // récup le fichier XML et construire un objet ShemaUnifiliaire
                            retour.Add(new ShemaUnifiliaire(file));
                        }
                    }
            }
            return retour;
        }
        #endregion
        #region "Méthodes pour gérer les signets conditionnel"
        
        /// <summary>
        /// Returns the .doc file name to insert for a conditional bookmark, or "" when the
        /// condition fails or nothing follows the marker. NAME_SSI_VAR_CODE inserts when variable
        /// VAR equals CODE, ignoring case; NAME_NSSI_VAR_CODE inserts when they differ. A name with
        /// neither marker gives its own file name with trailing digits removed.
        /// </summary>
        public static string SousFichierInserable(DonneesDeGeneration manInput, string nomSignet, ILog log)
        {
            string retour = "";

            //Evaluer suivant le nom du signet
            int indexSSI = nomSignet.IndexOf("_SSI_");
            int indexNSSI = nomSignet.IndexOf("_NSSI_");


            // Trace: "SIGNETONLYSAA1_SSI_S_COL_SURVANT5" has "_SSI_" at 14, so cond is
            // "S_COL_SURVANT5". The backward scan stops at its last underscore (index 5), giving
            // codeCond "SURVANT5" and cond "S_COL". If getVariableValue("S_COL") is "survant5",
            // the result is "SIGNETONLYSAA.doc".
            if (!(indexSSI == -1))
            {
                //SSI _SSI_, si nomsignet = _SSI_
                //nomsignet = SIGNETONLYSAA1_SSI_S_COL_SURVANT5
                if (nomSignet.Length > (indexSSI + 5))
                {
                    //on recupère le reste de la chaine
                    string cond = nomSignet.Substring(nomSignet.IndexOf("_SSI_") + 5);

                    //On evalue si la condition contient un suffixe pour filtrer la condition
                    //SAA1_SSI_S_COL_SURVANT5
                    string codeCond = "";
                    //On recherche la présence de ce suffixe dans la chaine
                    int i = cond.Length -1;
                    // The backward scan stops at the last underscore or at index 0. With no
                    // underscore after the first character, codeCond stays "" and the whole
                    // remainder is the variable name, so the test passes only when that variable's
                    // value is empty.
                    while(cond.Substring(i,1) != "_" & i != 0 ){
                        i = i -1;
                    }

                    //on filtre grace à la valeur du suffixe
                    //SAA1_SSI_S_COL_SURVANT5
                    if(i > 0)
                    {
                        //Decoupe la condition et son code  avec le suffixe
                        //S_COL_SURVANT5
                        codeCond = cond.Substring(i + 1);
                        //S_COL_SURVANT
                        cond = cond.Substring(0, i);
                        log.Info("FFF conditionel : condition : " + cond + " - Valeur de la condition : " + codeCond + " - Valeur du devis : " + manInput.getVariableValue(cond));
                    }

                    //On test la condition
                    if (manInput.getVariableValue(cond).ToUpper() == codeCond.ToUpper())
                    {
                        //SIGNETONLYSAA1
                        retour = RemoveEndDigit(nomSignet.Substring(0, indexSSI)) + ".doc";
                    }

                }

            }
            else if (!(indexNSSI == -1))
            {
                //SSI _NSSI_, si nomsignet = _NSSI_
                //nomsignet = SIGNETONLYSAA1_nssi_S_COL_TOUTPLEIN
                if (nomSignet.Length > (indexNSSI + 6))
                {
                    //On recupere le reste de la chaine
                    //S_COL_TOUTPLEIN
                    string cond = nomSignet.Substring(nomSignet.IndexOf("_NSSI_") + 6);

                    string codeCond = "";
                    //On recherche la présence de ce suffixe dans la chaine
                    int i = cond.Length - 1;
                    // Same suffix split as the _SSI_ branch, without the log line.
                    while (cond.Substring(i, 1) != "_" & i != 0)
                    {
                        i = i - 1;
                    }

                    //on filtre grace à la valeur du suffixe
                    if (i > 0)
                    {
                        //Decoupe la condition et son code  avec le suffixe
                        codeCond = cond.Substring(i + 1);
                        cond = cond.Substring(0, i);
                    }

                    // Inserts when the variable's value differs from the code, ignoring case; with
                    // no code suffix, that means when the value is non-empty.
                    if (manInput.getVariableValue(cond).ToUpper() != codeCond.ToUpper())
                    {
                        //SIGNETONLYSAA1
                        retour = RemoveEndDigit(nomSignet.Substring(0, indexNSSI)) + ".doc";
                    }

                }
            }
            else {
                //PARA
                retour = RemoveEndDigit(nomSignet) + ".doc";
            }


            return retour;
        }




        #endregion
        #region "Méthodes pour gérer les signet paragraphe REP_X et non pas POST"
        /// <summary>
        /// Strips a trailing "_PARA&lt;n&gt;" suffix: "REP_X_PARA12" has index 12, so 12 − 2 digits
        /// − 5 characters of "_PARA" leaves "REP_X". Names without a valid index are returned
        /// unchanged.
        /// </summary>
        public static string GetSignetRealName(string nomSignet)
        {
            string retour = nomSignet;

            int i = GetParaIndex(nomSignet);

            if (!(i == -1))
            {
                retour = nomSignet.Substring(0, nomSignet.Length - Convert.ToString(i).Length - 5);
            }
            return retour;
        }

        /// <summary>
        /// Case-insensitive search for the first "_PARA". Returns the integer after it, or −1 when
        /// the marker is absent, nothing follows it, or the rest is not a whole number (e.g.
        /// "_PARA3B").
        /// </summary>
        public static int GetParaIndex(string nomSignet)
        {
            int indexPara = nomSignet.ToUpper().IndexOf("_PARA");

            if (!(indexPara == -1))
            {
                if (nomSignet.Length > (indexPara + 5))
                {
                    nomSignet = nomSignet.Substring(indexPara + 5);
                    int indexParaIndex = 0;
                    if (int.TryParse(nomSignet, out indexParaIndex))
                    {
                        return indexParaIndex;
                    }

                }
            }

            return -1;
        }

        /// <summary>
        /// Keeps the candidates that lie strictly inside the parent, then drops every candidate
        /// that lies inside another candidate, leaving only direct children. A bookmark never
        /// counts as inside itself because the comparisons are strict.
        /// </summary>
        public static Collection<Bookmark> getSignetFilsDirect(Document doc, Bookmark SignetPere, Collection<Bookmark> filsPotentiels)
        {
            Collection<Bookmark> retour = new Collection<Bookmark>();
            Bookmark curSignet = null;

            foreach (Bookmark sign in filsPotentiels)
            {
                curSignet = sign;
                if (ContainsNestedBookmark(doc, SignetPere, curSignet))
                {
                    retour.Add(curSignet);
                }
            }

            // The second pass loops over a snapshot so that retour can shrink during the loop.
            // Each ContainsNestedBookmark call lists all document nodes again.
            List<Bookmark> copie = retour.ToList();

            foreach (Bookmark sig in copie)
            {
                curSignet = sig;
                foreach (Bookmark signet in copie)
                {
                    if (ContainsNestedBookmark(doc, signet, curSignet))
                    {
                        retour.Remove(curSignet);
                    }
                }
            }

            return retour;
        }

        public static bool ContainsNestedBookmark(Document doc, Bookmark outer, Bookmark inner)
        {
            // Positions come from a flat, document-order list of all nodes. inner counts as nested
            // only when its start comes after outer's start and its end before outer's end.
            NodeCollection allNodes = doc.GetChildNodes(NodeType.Any, true);

            return (allNodes.IndexOf(inner.BookmarkStart) > allNodes.IndexOf(outer.BookmarkStart) & allNodes.IndexOf(inner.BookmarkEnd) < allNodes.IndexOf(outer.BookmarkEnd));
        }

        /// <summary>
        /// Same selection as getSignetFilsDirect, but positions are looked up in node collections
        /// the caller builds once, one for starts and one for ends, instead of listing the document
        /// again for each comparison.
        /// </summary>
        public static Collection<Bookmark> getSignetFilsDirect2(Document doc, Bookmark SignetPere, Collection<Bookmark> filsPotentiels, NodeCollection allNodesStart, NodeCollection allNodesEnd)
        {
            Collection<Bookmark> retour = new Collection<Bookmark>();

            foreach (Bookmark sign in filsPotentiels)
            {
                if ((allNodesStart.IndexOf(sign.BookmarkStart) > allNodesStart.IndexOf(SignetPere.BookmarkStart) & allNodesEnd.IndexOf(sign.BookmarkEnd) < allNodesEnd.IndexOf(SignetPere.BookmarkEnd)))
                {
                    retour.Add(sign);
                }
            }

            List<Bookmark> copie = retour.ToList();

            foreach (Bookmark sig in copie)
            {
                foreach (Bookmark signet in copie)
                {
                    if ((allNodesStart.IndexOf(sig.BookmarkStart) > allNodesStart.IndexOf(signet.BookmarkStart) & allNodesEnd.IndexOf(sig.BookmarkEnd) < allNodesEnd.IndexOf(signet.BookmarkEnd)))
                    {
                        retour.Remove(sig);
                    }
                }
            }

            return retour;
        }

        #endregion

        // Rf : https://forum.aspose.com/t/dynamically-updating-fields-in-a-word-document-or-detect-if-a-field-has-been-updated-and-then-delete-some-bookmarks/68394/3
        public static Dictionary<string, NoeudSignet> construireArboSignetREP(Aspose.Words.Document doc)
        {
            // Maps each REP_ or DEL_ bookmark name to a node linked to its enclosing tracked
            // bookmark and to its children; Dictionary.Add throws on a repeated name.
            Dictionary<string, NoeudSignet> arboSignet = new Dictionary<string, NoeudSignet>();
            Stack<NoeudSignet> peres = new Stack<NoeudSignet>();

            TraverseAllNodesREP(doc, arboSignet, peres);

            return arboSignet;
        }

        private static void TraverseAllNodesREP(CompositeNode parentNode, Dictionary<string, NoeudSignet> arboSignet, Stack<NoeudSignet> peres)
        {
            // Depth-first walk in document order. A tracked start takes the stack top as its
            // parent and is pushed; a tracked end pops the top whatever its name. The tree is
            // therefore correct only when tracked bookmarks nest without overlapping.
            for (Node curNode = parentNode.FirstChild; curNode != null; curNode = curNode.NextSibling)
            {
                if (curNode.NodeType == NodeType.BookmarkStart)
                {
                    Bookmark signet = (curNode as BookmarkStart).Bookmark;
                    if ((signet.Name.StartsWith("REP_") || signet.Name.StartsWith("DEL_")))
                    {
                        NoeudSignet n = new NoeudSignet(signet);
                        if (peres.Count != 0)
                        {
                            NoeudSignet monPere = peres.Peek();
                            n.pere = monPere;
                            monPere.fils.Add(n);
                        }
                        arboSignet.Add(signet.Name, n);
                        peres.Push(n);
                    }
                }
                else if (curNode.NodeType == NodeType.BookmarkEnd)
                {
                    string nomSignet = (curNode as BookmarkEnd).Name;
                    if ((nomSignet.StartsWith("REP_") || nomSignet.StartsWith("DEL_")))
                    {
                        peres.Pop();
                    }
                }
                // Recurse into the node if it is a composite node. 
                if (curNode.IsComposite)
                    TraverseAllNodesREP((CompositeNode)curNode, arboSignet, peres);
            }
        }

        /// <summary>
        /// Builds the same tree as construireArboSignetREP for bookmarks whose name starts with
        /// Filtre; an empty Filtre takes every bookmark.
        /// </summary>
        internal static Dictionary<string, NoeudSignet> construireArboSignet(Document doc,string Filtre)
        {
            Dictionary<string, NoeudSignet> arboSignet = new Dictionary<string, NoeudSignet>();
            Stack<NoeudSignet> peres = new Stack<NoeudSignet>();

            TraverseAllNodes(doc, arboSignet, peres,Filtre);

            return arboSignet;
        }

        // parcour du document et  construire l'arborescence des signets dont le nom commence par le filtre
        private static void TraverseAllNodes(CompositeNode parentNode, Dictionary<string, NoeudSignet> arboSignet, Stack<NoeudSignet> peres,string Filtre)
        {
            // Composite nodes are recursed into after the node's own check, so the stack carries
            // open bookmarks across paragraphs, cells and sections.
            for (Node curNode = parentNode.FirstChild; curNode != null; curNode = curNode.NextSibling)
            {
                if (curNode.NodeType == NodeType.BookmarkStart)
                {
                    Bookmark signet = (curNode as BookmarkStart).Bookmark;
                    if ((signet.Name.StartsWith(Filtre)))
                    {
                        NoeudSignet n = new NoeudSignet(signet);
                        if (peres.Count != 0)
                        {
                            NoeudSignet monPere = peres.Peek();
                            n.pere = monPere;
                            monPere.fils.Add(n);
                        }
                        arboSignet.Add(signet.Name, n);
                        peres.Push(n);
                    }
                }
                else if (curNode.NodeType == NodeType.BookmarkEnd)
                {
                    string nomSignet = (curNode as BookmarkEnd).Name;
                    if ((nomSignet.StartsWith(Filtre)))
                    {
                        peres.Pop();
                    }
                }
                // Recurse into the node if it is a composite node. 
                if (curNode.IsComposite)
                    TraverseAllNodes((CompositeNode)curNode, arboSignet, peres,Filtre);
            }
        }

        /// <summary>
        /// Finds a node's page by inserting a temporary PAGE field at it, rebuilding the layout,
        /// updating every field in the document and reading the field's result; the field is then
        /// removed. The layout pass makes this costly, and all other fields in the document are
        /// refreshed as a side effect.
        /// </summary>
        public static int GetPageNumberOfNode(Node node)
        {
            Document doc = (Document)node.Document;
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.MoveTo(node);
            Field field = builder.InsertField("PAGE \\* Arabic", "1");
            doc.UpdatePageLayout();
            doc.UpdateFields();

            // An empty result raises an exception; the message ties this case to nodes inside
            // fields or special bookmarks.
            if (string.IsNullOrEmpty(field.Result))
                throw new Exception(
                    "Can't find the page number of a node inside a field or some special bookmarks");
            int pageNumber = int.Parse(field.Result);
            field.Remove();
            return pageNumber;
        }
    }
}
