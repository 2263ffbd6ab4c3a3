/*
 * Tests ParamService against the live sys_param table, resetting rows directly with MySqlHelper.
 * The tests share that table and the static FormDemo flag, so each one leaves its group in a known
 * state. The insert assumes three columns in group, name, value order.
 */
using System.Configuration;
using MySql.Data.MySqlClient;
using RaldeRa.AppCode.SysParam;
using TELVATRA.AppCommons.Rule;
using Xunit;

namespace RaldeRa.Tests
{
    public class ParamServiceTests
    {
        private readonly ParamService service = new ParamService();

        // Puts the group's single row in place with the given value, or removes the group when value is null.
        private static void SetRow(string group, string name, string value)
        {
            string conn = ConfigurationManager.ConnectionStrings["RaldeRa"].ConnectionString;
            // Deleting first keeps at most one row per group, so first-row reads are predictable.
            MySqlHelper.ExecuteNonQuery(conn, "delete from sys_param where param_group=@g", new MySqlParameter("@g", group));
            if (value != null)
            {
                MySqlHelper.ExecuteNonQuery(conn, "insert into sys_param values (@g, @n, @v)",
                    new MySqlParameter("@g", group), new MySqlParameter("@n", name), new MySqlParameter("@v", value));
            }
        }

        [Fact]
        public void EnableDemo_RefusesStoredValueThatIsNotTheHash()
        {
            SetRow("davideum", "demo", "trimble");
            // Set true first so the assertion below shows that EnableDemo cleared the flag.
            FormDemo.EnableOpenDemoSystem = true;

            Assert.Equal("trimble", service.GetDemoValue());
            Assert.False(service.EnableDemo());
            Assert.False(FormDemo.EnableOpenDemoSystem);

            // With no row, GetDemoValue is expected to give an empty string, not null.
            SetRow("davideum", "demo", null);
            Assert.Equal("", service.GetDemoValue());
            Assert.False(service.EnableDemo());
        }

        [Fact]
        public void SetDemoValue_WrongValueSwitchesOffAndLeavesTableAlone()
        {
            SetRow("davideum", "demo", "");
            FormDemo.EnableOpenDemoSystem = true;

            // A wrong value must return false and clear the flag without writing, so the stored
            // value stays empty.
            Assert.False(service.SetDemoValue("cctv"));
            Assert.False(FormDemo.EnableOpenDemoSystem);
            Assert.Equal("", service.GetDemoValue());
        }

        [Fact]
        public void Getnoshow_author_win_ReadsFirstRowOrEmpty()
        {
            SetRow("noshow_author_w", "noshow_author_win", "1");
            Assert.Equal("1", service.Getnoshow_author_win());

            SetRow("noshow_author_w", "noshow_author_win", null);
            Assert.Equal("", service.Getnoshow_author_win());

            // Restores an empty row so later tests find one.
            SetRow("noshow_author_w", "noshow_author_win", "");
        }

        [Fact]
        public void UpdateParamValue_ByGroup_MatchesRowAndEscapesQuotes()
        {
            SetRow("noshow_author_w", "noshow_author_win", "");

            // The value holds quotes and a backslash, and the read-back below expects them stored
            // unchanged.
            Assert.True(service.UpdateParamValue_ByGroup("noshow_author_w", "noshow_author_win", "it's \\ 'x'"));
            Assert.False(service.UpdateParamValue_ByGroup("noshow_author_w", "no_such_name", "1"));
            // Quotes in the group are taken literally, so this group matches no row and the update
            // reports false.
            Assert.False(service.UpdateParamValue_ByGroup("no' or '1'='1", "noshow_author_win", "1"));

            var rows = service.SearchParam_ByGroup("noshow_author_w").Rows;
            Assert.Single(rows);
            Assert.Equal("it's \\ 'x'", rows[0]["param_value"]);
            // Reads treat quotes the same way, so the quoted group returns no rows.
            Assert.Empty(service.SearchParam_ByGroup("noshow_author_w' or '1'='1").Rows);

            SetRow("noshow_author_w", "noshow_author_win", "");
        }
    }
}
