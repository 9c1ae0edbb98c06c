using System.Data;

namespace Lid57xHistoryExtractor.View
{
    /// <summary>
    /// Data set with the "MenuHistory" table, the data member of MainForm's menuHistoryBindingSource.
    /// </summary>
    public class MenuHistorydataset : DataSet
    {
        public MenuHistorydataset()
        {
            this.DataSetName = "MenuHistorydataset";
            this.Tables.Add("MenuHistory");
        }
    }
}
