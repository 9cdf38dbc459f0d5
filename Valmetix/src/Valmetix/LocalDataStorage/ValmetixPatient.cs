using System;
using System.Collections.Generic;
using Valmetix.Strings.Core;

namespace Valmetix.LocalDataStorage
{
    public class ValmetixPatient
    {
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public DateTime DateOfBirth { get; set; }
        /// <summary>
        /// Index of the gender combo box: 1 female, 2 male, 3 diverse; anything else is none.
        /// </summary>
        public int Gender { get; set; }
        public string PatientId { get; set; }
        public List<ValmetixSession> Sessions { get; set; } = new List<ValmetixSession>();

        public string GenderText
        {
            get
            {
                switch (Gender)
                {
                    case 1: return Texts.GenderFemale;
                    case 2: return Texts.GenderMale;
                    case 3: return Texts.GenderDiverse;
                    default: return String.Empty;
                }
            }
        }
    }

    /// <summary>
    /// One measurement session of a patient, with the ears that were measured.
    /// </summary>
    public class ValmetixSession
    {
        public DateTime TimeStamp { get; set; }
        public bool LeftEar { get; set; }
        public bool RightEar { get; set; }
    }
}
