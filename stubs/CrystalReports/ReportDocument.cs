// Stand-in for the report engine (CrystalDecisions): a renderer and a printer cannot run here, so
// PrintToPrinter writes the bound DataSet, with its schema, to "<report name>.xml" in the working
// directory, where what would be printed can be read. No .rpt file is needed.
using System.Data;
using System.IO;

namespace CrystalDecisions.Shared
{
    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperA4 = 9
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
    }

    public class ReportDocument
    {
        private DataSet dataSource;

        public string FileName { get; set; }

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string name = Path.GetFileNameWithoutExtension(FileName.Replace('\\', '/'));
            dataSource.WriteXml(name + ".xml", XmlWriteMode.WriteSchema);
        }

        /// <summary>Releases the bound data set once the report is done.</summary>
        public void Close()
        {
            dataSource = null;
        }
    }
}
