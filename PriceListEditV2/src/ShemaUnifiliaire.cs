/*
 * Describes one single-line schema read from an XML file. The constructor derives a folder path
 * from the file path, then has GestionnaireXml fill the title, comment and name through the public
 * setters. The image path and display name are recomputed from the XML path on each read.
 */
using System;
using System.IO;

namespace PriceListEditV2
{
    /// <summary>
    /// Permet de gérer un shéma unifilaire
    /// </summary>
    class ShemaUnifiliaire
    {
        private string _fichierXml = "";

        /// <summary>
        /// Cette fonction retourne le nom de l'image associée
        /// </summary>
        public string ImageFileName
        {
            get
            {
                // Replaces the extension with .jpg in the same folder, e.g. "dir/SCHEMA_A.xml" →
                // "dir/SCHEMA_A.jpg".
                return this._fichierXml.Substring(0, this._fichierXml.Length - System.IO.Path.GetExtension(this._fichierXml).Length) + ".jpg";
            }
        }

        private string _folder = "";

        /// <summary>
        /// Cette fonction retourne le répertoire contenant les images du schémas.
        /// </summary>
        public string folder
        {
            get { return _folder; }
        }
        

        // Constructeur
        public ShemaUnifiliaire(string fichier)
        {
            this._fichierXml = fichier;
            // The folder is a sibling directory named after the file without its extension, ending
            // with a separator, e.g. "dir/SCHEMA_A.xml" → "dir/SCHEMA_A/".
            this._folder = Path.GetDirectoryName(this._fichierXml) + Path.DirectorySeparatorChar + Path.GetFileName(this._fichierXml).Substring(0, Path.GetFileName(this._fichierXml).Length - Path.GetExtension(this._fichierXml).Length) + Path.DirectorySeparatorChar;

            // Title, comment and name are filled during construction, before the object is
            // returned to chargerDataUnifilaire.
            new GestionnaireXml(this._fichierXml).getShemaInfo(this);
        }

        private string _title = "";

        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        private string _commentaire = "";

        public string commentaire
        {
            set { _commentaire = value; }
            get { return _commentaire; }
        }
        private string _nom = "";

        public string nom
        {
            set { _nom = value; }
            get { return _nom; }
        }
        public override string ToString()
        {
            // The display name is the file name without its extension, with underscores turned
            // into spaces, e.g. "SCHEMA_A_B.xml" → "SCHEMA A B".
            return Path.GetFileName(this._fichierXml).Substring(0, Path.GetFileName(this._fichierXml).Length - Path.GetExtension(this._fichierXml).Length).Replace("_"," ");
        }
    }

}
