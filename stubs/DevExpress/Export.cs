// Stand-in for DevExpress grid export to XML.
using System.Collections.Generic;
using System.Xml;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraExport
{
    public interface IExportProvider
    {
        string FileName { get; }
    }

    /// <summary>Writes the exported rows to an XML file.</summary>
    public class ExportXmlProvider : IExportProvider
    {
        public ExportXmlProvider(string fileName) { FileName = fileName; }
        public string FileName { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Export
{
    /// <summary>Exports a view's visible columns and shown rows through a provider.</summary>
    public class BaseExportLink
    {
        private readonly GridView m_view;
        private readonly IExportProvider m_provider;

        internal BaseExportLink(GridView view, IExportProvider provider) { m_view = view; m_provider = provider; }

        /// <summary>
        /// This stub ignores showProgress, which in DevExpress asks for export progress to be
        /// shown.
        /// </summary>
        public void ExportTo(bool showProgress)
        {
            string[] captions;
            List<string[]> rows = m_view.ExportRows(out captions);
            using (XmlWriter xml = XmlWriter.Create(m_provider.FileName, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("Rows");
                foreach (string[] row in rows)
                {
                    xml.WriteStartElement("Row");
                    for (int i = 0; i < captions.Length; i++)
                        xml.WriteElementString(XmlConvert.EncodeLocalName(captions[i].Length == 0 ? "Column" + i : captions[i]), row[i]);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }
    }
}
