using System;

namespace Quest.ServerDiscovery.Engine
{
    /// <summary>The summary of one run in a document's history.</summary>
    public class DiscoveryHeader
    {
        private string m_comment;

        public DateTime DiscoveryDateTime { get; set; }
        public Discovery Discovery { get; set; }
        public int InstanceCountDiscovered { get; set; }
        public int InstanceCountNew { get; set; }
        public int InstanceCountChanged { get; set; }
        public int InstanceCountUnchanged { get; set; }
        public int InstanceCountMissed { get; set; }
        public bool IsBaseline { get; set; }
        /// <summary>True when this run's settings differ from the previous run's.</summary>
        public bool SettingsDiffer { get; set; }

        internal DiscoveryDocument Document { get; set; }

        /// <summary>The user's note; a new note marks the document changed.</summary>
        public string Comment
        {
            get { return m_comment; }
            set
            {
                if (m_comment == value)
                    return;
                m_comment = value;
                if (Document != null)
                    Document.Changed = true;
            }
        }
    }
}
