using System;

namespace QuickSizeBO {
    /// <summary>
    /// Model to recup the info on a project
    /// </summary>
    public class ProjectInfoModel {
        /// <summary>
        /// Would be LOCAL_ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// Guid of the project
        /// </summary>
        public string guid { get; set; }

        /// <summary>
        /// User id
        /// </summary>
        public int web_id_user { get; set; }

        /// <summary>
        /// Name of the user
        /// </summary>
        public string sender_name { get; set; }

        /// <summary>
        /// Name of the project
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Upload date
        /// </summary>
        public DateTime upload_date { get; set; }
    }
}
