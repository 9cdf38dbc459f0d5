using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Valmetix.LocalDataStorage
{
    /// <summary>
    /// The local patient store: one XML file of the patients with their sessions, read when the
    /// handler is made and written when a patient is added.
    /// </summary>
    public class LocalDataHandler
    {
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ValmetixPatient>));

        readonly string storePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Valmetix", "patients.xml");
        ValmetixPatient sessionsPatient;

        public List<ValmetixPatient> patientList = new List<ValmetixPatient>();
        /// <summary>
        /// Sessions of the patient last given to GetSessionsForPatient; refilled in place, so a
        /// grid bound to it once follows it.
        /// </summary>
        public BindingList<ValmetixSession> sessionList = new BindingList<ValmetixSession>();
        public ValmetixPatient currentPatient;
        public ValmetixSession currentSession;

        public LocalDataHandler()
        {
            if (File.Exists(storePath))
            {
                using (FileStream stream = File.OpenRead(storePath))
                {
                    patientList = (List<ValmetixPatient>)serializer.Deserialize(stream);
                }
            }
        }

        public void AddPatient(ValmetixPatient patient)
        {
            patientList.Add(patient);
            Directory.CreateDirectory(Path.GetDirectoryName(storePath));
            using (FileStream stream = File.Create(storePath))
            {
                serializer.Serialize(stream, patientList);
            }
            currentPatient = patient;
            currentSession = null;
        }

        public void GetSessionsForPatient(ValmetixPatient patient)
        {
            sessionsPatient = patient;
            sessionList.Clear();
            foreach (ValmetixSession session in patient.Sessions)
            {
                sessionList.Add(session);
            }
        }

        public void SelectExistingPatient()
        {
            currentPatient = sessionsPatient;
            currentSession = null;
        }

        public void LoadSessionByIndex(int index)
        {
            currentSession = sessionList[index];
            currentPatient = sessionsPatient;
        }
    }
}
