using System.Xml;

namespace PriceListEditV2
{
    // Lit le fichier XML d'un schéma unifilaire (SCHEMA_*.xml) : <nom>, <title> et <commentaire> sous la racine
    internal class GestionnaireXml
    {
        private readonly XmlDocument _doc = new XmlDocument();

        public GestionnaireXml(string fichierXml)
        {
            _doc.XmlResolver = null;
            _doc.Load(fichierXml);
        }

        public void getShemaInfo(ShemaUnifiliaire shema)
        {
            // A missing element gives shema.ToString() for the name and "" for the title and
            // comment.
            shema.nom = valeur("nom") ?? shema.ToString();
            shema.title = valeur("title") ?? "";
            shema.commentaire = valeur("commentaire") ?? "";
        }

        private string valeur(string nom)
        {
            // Only the first direct child of the root with that name is read.
            return _doc.DocumentElement?[nom]?.InnerText;
        }
    }
}
