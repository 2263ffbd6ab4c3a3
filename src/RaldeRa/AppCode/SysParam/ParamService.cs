/*
 * Reads and updates rows of the sys_param table by group, and uses one group to switch a special
 * demo mode on or off. Each value goes through MySqlHelper.EscapeString before string.Format
 * builds the SQL, which the inherited SearchList and ExecuteDatabase run. The demo checks compare
 * a stored or supplied value with an MD5 hash of a fixed literal and write the result into the
 * shared static FormDemo.EnableOpenDemoSystem, which later readers of that flag see.
 */
using System.Data;
using TELVATRA.TService.AppCode.Common.SercurityLib;
using TELVATRA.TService.AppCode.Rule;
using TELVATRA.AppCommons.Rule;
using MySql.Data.MySqlClient;

namespace RaldeRa.AppCode.SysParam
{
    public class ParamService: BusinessRule
    {
        //是否已经开启特殊模式
        public bool EnableDemo()
        {
            // Yields an empty string when the group has no rows.
            string value = GetDemoValue();

            string md5_decrype = MD5.HashString("trimble");

            FormDemo.EnableOpenDemoSystem = md5_decrype.Equals(value);

            return FormDemo.EnableOpenDemoSystem;
        }

        /**
         *	获取特殊模式
         */
        public string GetDemoValue()
        {
            string value="";

            DataTable dt = SearchParam_ByGroup("davideum");
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row's param_value is used and any further rows in the group are
                // ignored; the table is disposed only in this branch.
                value = dt.Rows[0]["param_value"].ToString();
                dt.Dispose();
            }
            return value;
        }

        /**
         *	   是否启动登录菜单授权的开关  
         */
        public string Getnoshow_author_win()
        {
           string noshow_author_win ="";

            DataTable dt = SearchParam_ByGroup("noshow_author_w");

            if (dt != null && dt.Rows.Count > 0)
            {
                noshow_author_win = dt.Rows[0]["param_value"].ToString();
                dt.Dispose();
            }

            return noshow_author_win;

        }
        
        /**
         * 设置特殊模式
         */
        public bool SetDemoValue(string paramvalue)
        {
            string md5_decrype = MD5.HashString("cctv");

            // The flag is set even on a mismatch, so a failed attempt turns the mode off.
            FormDemo.EnableOpenDemoSystem = md5_decrype.Equals(paramvalue);

            if (FormDemo.EnableOpenDemoSystem)
            {
                // Only a matching value is stored, in the row named demo; the method still returns
                // true even if no row was updated.
                UpdateParamValue_ByGroup("davideum", "demo", paramvalue);
            }

            return FormDemo.EnableOpenDemoSystem;
        }

        private static string EscapeSqlValue(string value)
        {
            // A null value passes through unchanged, and string.Format then inserts it as an empty
            // string.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        #region Sql

        public DataTable SearchParam_ByGroup(string paramgroup)
        {
            string sql = string.Format("select * from sys_param where param_group='{0}'", EscapeSqlValue(paramgroup));

            return SearchList(sql);
        }
        #endregion

        #region SqlCommand

        public bool UpdateParamValue_ByGroup(string paramgroup, string paramname, string paramvalue)
        {

            string sql = string.Format("update sys_param set param_value='{2}' where param_group='{0}' and param_name='{1}' ", EscapeSqlValue(paramgroup), EscapeSqlValue(paramname), EscapeSqlValue(paramvalue));

            // True only when at least one row was affected.
            return ExecuteDatabase(sql) > 0;
        }

        #endregion
    }
}
