// Stand-in for the sale common library's server call (Core.Weldatia.SaleCommon.ClientBaseOperate):
// runs a method of the SaleServer replacement in this process; a failure is shown and flagged.
using System.Data;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;

namespace Core.Weldatia.SaleCommon
{
    public struct StructBaseOperateResult
    {
        public bool vFlag;
        public DataSet vDataSet;
    }

    public class ClientBaseOperate
    {
        public StructBaseOperateResult Query_Result(string className, string methodName, params object[] args)
        {
            StructBaseOperateResult result = new StructBaseOperateResult();
            string message = "";
            result.vDataSet = ClientCommon._RemotingHelp.ExecuteMethod("SaleServer", className, methodName, args, ref message) as DataSet;
            result.vFlag = message == "";
            if (!result.vFlag)
                MessageBox.Show(message);
            return result;
        }
    }
}
