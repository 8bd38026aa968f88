// Stand-in for the sale common library's reference lists (Core.Weldatia.SaleCommon.PublicStaticVariable):
// the production lines, load points and steel categories, read from SCM_BASE_INFO (db/schema.sql).
using System.Data;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;
using Infragistics.Win;

namespace Core.Weldatia.SaleCommon
{
    public class PublicStaticVariable
    {
        /// <summary>The rows ID_, NAME_ of one kind of reference data.</summary>
        public DataTable DataTableDB { get; private set; }

        /// <summary>The same rows as a value list: ID_ shown as NAME_.</summary>
        public ValueList ValueListDB { get; private set; }

        private PublicStaticVariable(string kind)
        {
            DataTableDB = DbManager.GetInstance().ReturnDataSetFromSqlStr(
                "SELECT ID_, NAME_ FROM SCM_BASE_INFO WHERE TYPE_ = @p0 ORDER BY ID_", kind).Tables[0];
            ValueListDB = new ValueList();
            foreach (DataRow row in DataTableDB.Rows)
                ValueListDB.ValueListItems.Add(row["ID_"], row["NAME_"].ToString());
        }

        /// <summary>Each call reads the rows anew, so refresh changes nothing here.</summary>
        public static PublicStaticVariable Static_PL_Sale(bool refresh)
        {
            return new PublicStaticVariable("PL_SALE");
        }

        public static PublicStaticVariable Static_Loadpoint(bool refresh)
        {
            return new PublicStaticVariable("LOADPOINT");
        }

        public static PublicStaticVariable Static_SteelCategory(bool refresh)
        {
            return new PublicStaticVariable("STEELCATEGORY");
        }
    }
}
