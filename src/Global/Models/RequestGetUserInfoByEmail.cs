using System.Runtime.Serialization;

namespace FennoNor.Global.Models
{
    /// <summary>
    /// Базовый класс для запроса по API.
    /// </summary>
    [DataContract]
    public class RequestGetUserInfoByEmail
    {
        /// <summary>
        /// Stores the email in lowercase, so reads always return the normalized form.
        /// </summary>
        private string email_lowercase;

        [DataMember(Name = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Email адрес пользователя.
        /// </summary>
        [DataMember(Name = "email")]
        public string Email
        {
            get { return email_lowercase; }
            // A null value stays null.
            set { email_lowercase = value?.ToLower(); }
        }
    }

    /// <summary>
    /// User details returned for an email lookup.
    /// </summary>
    [DataContract]
    public class ResponseGetUserInfoByEmail
    {
        /// <summary>
        /// Код запроса по API.
        /// </summary>
        [DataMember(Name = "alert")]
        public Alert Alert { get; set; }

        /// <summary>
        /// ID пользователя.
        /// </summary>
        [DataMember(Name = "userId")]
        public uint UserId { get; set; }

        /// <summary>
        /// Имя пользователя.
        /// </summary>
        [DataMember(Name = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Фамилия пользователя.
        /// </summary>
        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Отчество пользователя.
        /// </summary>
        [DataMember(Name = "middleName")]
        public string MiddleName { get; set; }

        /// <summary>
        /// E-mail пользователя подтвержден?
        /// </summary>
        [DataMember(Name = "isEmailConfirmed")]
        public bool IsEmailConfirmed { get; set; }

        /// <summary>
        /// Set of service ids for the user, so repeated ids are collapsed.
        /// </summary>
        [DataMember(Name = "services")]
        public System.Collections.Generic.HashSet<uint> Services { get; set; }
    }
}
