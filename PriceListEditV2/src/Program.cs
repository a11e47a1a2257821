/*
 * Command-line entry point that fills a Word template from an exchange XML file and saves it under
 * the output path. It makes three passes over the template's bookmarks. First it inserts the
 * conditional sub-files. Then it dispatches every remaining bookmark by name to an image, table,
 * multiple-diagram, manual-option or user-selected-file insertion. Last it fills the DDD_
 * bookmarks. Too few arguments or an unreadable exchange file return exit code 1, and success
 * returns 0.
 */
global using Option = QuickSizeBO.QuickspecData.QSD_Option;
using System;
using System.IO;
using System.Linq;
using Aspose.Words;
using log4net;
using log4net.Config;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Quicksize.Tests")]

namespace PriceListEditV2
{
    internal static class Program
    {
        // PriceListEditV2 <exchange.xml> <template> <output> <models folder>
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("PriceListEditV2 <exchange.xml> <template> <output> <models folder>");
                return 1;
            }
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly));
            ILog log = LogManager.GetLogger(typeof(Program));

            DonneesDeGeneration donnees = new DonneesDeGeneration();
            if (!donnees.LoadFromXML(args[0]))
            {
                Console.WriteLine("Cannot read the exchange file " + args[0]);
                return 1;
            }
            // The full path ends with a separator, so model file names below can be appended by
            // plain concatenation.
            string modeles = Path.GetFullPath(args[3]) + Path.DirectorySeparatorChar;
            Document doc = new Document(args[1]);

            // les sous-fichiers conditionnels d'abord : ils apportent leurs propres signets
            foreach (Bookmark signet in doc.Range.Bookmarks.Where(b => b.Name.Contains("_SSI_") || b.Name.Contains("_NSSI_")).ToList())
            {
                string fichier = Outils.SousFichierInserable(donnees, signet.Name, log);
                // An empty name means no sub-file applies. A named file that is not in the models
                // folder is skipped without a message. In every case the bookmark is then emptied
                // and removed.
                if (fichier != "" && File.Exists(modeles + fichier))
                    Outils.InsertDocument(signet.BookmarkStart.ParentNode, new Document(modeles + fichier));
                signet.Text = "";
                signet.Remove();
            }
            // ToList takes a snapshot, because insertions and removals inside the loop change the
            // document's bookmark collection.
            foreach (Bookmark signet in doc.Range.Bookmarks.ToList())
            {
                string nom = signet.Name;
                string fichierUtilisateur = donnees.getFFFFile(Outils.RemoveEndDigit(nom));
                // The tests run in order, so a name that matches several of them takes the first
                // branch. Only the IMG_GE test ignores case, and a bookmark that matches none is
                // left untouched.
                if (nom.ToUpper().StartsWith("IMG_GE"))
                    Outils.insertSignetImage(signet, donnees, doc, modeles);
                else if (nom.StartsWith("TAB_PLUSVALUE_") || nom.StartsWith("TAB_MOINSVALUE_"))
                    Outils.insertSignetTableau(signet, donnees, doc);
                else if (nom.Contains("MUL_UNIFILAIRE"))
                    Outils.insertSignetMultiple(modeles, donnees, doc, signet);
                else if (donnees.optionsManuelles.ContainsKey(nom))
                    Outils.insertSignetManuel(signet, donnees, doc);
                else if (fichierUtilisateur != "") // le fichier choisi par l'utilisateur (<selectedfff>)
                {
                    Outils.InsertDocument(signet.BookmarkStart.ParentNode, new Document(Path.Combine(modeles, fichierUtilisateur)));
                    signet.Text = "";
                    signet.Remove();
                }
            }
            // les variables en dernier : aussi celles des documents insérés
            foreach (Bookmark signet in doc.Range.Bookmarks.Where(b => b.Name.StartsWith("DDD_")).ToList())
                Outils.insertSignetParNom(signet, donnees, doc, log);
            doc.Save(args[2]);
            log.Info("Document enregistré : " + args[2]);
            return 0;
        }
    }
}
