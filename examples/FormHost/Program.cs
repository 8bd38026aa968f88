// The MES client shell's part and no more: it creates the named form of Core.Weldatia.Balance,
// sets its Key and runs it. Usage: FormHost.exe <FrmConsWeightTrain|FrmConsWeightTrainSQ> [Key]
using System;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;

namespace FormHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "FrmConsWeightTrainSQ";
            Type type = typeof(Core.Weldatia.Balance.FrmConsWeightTrain).Assembly.GetType("Core.Weldatia.Balance." + name, true);
            FrmBase form = (FrmBase)Activator.CreateInstance(type);
            form.Key = args.Length > 1 ? args[1] : "menu@1";
            Application.Run(form);
        }
    }
}
