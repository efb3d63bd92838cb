/*
 * Integration tests run the database classes against a live MySQL database, and every test starts
 * and ends with the rows that data.sql restores. They update a trader row and read it back with
 * Db.Scalar. They check that reads filter by instance and by character, and that a failed
 * statement returns false and shows exactly one box. They also check that repeated calls leave the
 * server's connection count almost unchanged, and that the game-format strings parse and print
 * back unchanged.
 */
using System;
using System.Linq;
using Xunit;

namespace ArmaMySQL.Tests
{
    public class DatabaseCallTests : IDisposable
    {
        /// <summary>
        /// Resetting in both the constructor and Dispose stops one test's writes from reaching the
        /// next, because every test shares the same database.
        /// </summary>
        public DatabaseCallTests() { Db.Reset(); }
        public void Dispose() { Db.Reset(); }

        [Fact]
        public void TraderDataUpdateWritesRowThroughParameters()
        {
            MySQL.TraderData td = new MySQL.TraderData(1);
            Trader_Data d = td.Data.Single(x => x.ID == 4);
            d.QTY = 49;
            // An apostrophe would break a statement built by pasting text together, so the check
            // query below matches it with the quote doubled as 'it''s'.
            d.Afile = "it's";
            d.Sell.QTY = "3";

            Assert.True(td.update(d));
            // Setting Sell.QTY to "3" is expected to change only the count in the stored sell
            // string, which becomes [3,"ItemCopperBar",1].
            Assert.Equal("[3,\"ItemCopperBar\",1]", Db.Scalar("select sell from traders_data where id = 4 and qty = 49 and afile = 'it''s'"));
        }

        [Fact]
        public void TraderDataReadsOnlyTheConfiguredInstance()
        {
            // Once trader 2 moves to instance 2, only Trader_Weapons is left for instance 1.
            Db.Scalar("update server_traders set instance = 2 where id = 2");
            Assert.Equal(new[] { "Trader_Weapons" }, new MySQL.TraderData(1).traders.Select(t => t.Classname));
        }

        [Fact]
        public void UserDataReadsCharactersAndObjectsWithParsedStrings()
        {
            MySQL.UserData u = new MySQL.UserData("100000001");
            Assert.Equal(new uint[] { 423, 424 }, u.cData.Select(c => c.CharacterID));
            Assert.Equal(5, u.oData.Count);

            CharData c423 = u.cData[0];
            // Inventory entries keep their double quotes as parsed tokens.
            Assert.Equal(new[] { "\"ItemMap\"", "\"ItemCompass\"" }, c423.Inventory.tools);
            Assert.Equal(new[] { "\"ItemBandage\"", "\"30Rnd_556x45_Stanag\"" }, c423.Inventory.mags);
            Assert.Equal(new[] { "M16A2:1:0", "ItemBandage:2:1" }, c423.Backpack.bpList.Select(b => b.ClassName + ":" + b.Ammount + ":" + b.Type));
            Assert.Equal(4580.6f, c423.Worldspace.X);
            Assert.Empty(u.cData[1].Backpack.bpList);

            ObjectData vault = u.oData.Single(o => o.CharacterID == 424);
            Assert.Equal(45f, vault.Worldspace.Dir);
            Assert.Equal(0.25, vault.Damage);

            // Passing character 423 as well narrows the five objects to four.
            Assert.Equal(4, new MySQL.UserData("100000001", 423).oData.Count);
        }

        [Fact]
        public void ExecuteReportsAFailedStatement()
        {
            bool ok = true;
            // ClosingBoxes records and closes the box that execute shows for the failed statement,
            // so the call can return and give false.
            var boxes = Priv.ClosingBoxes(() => ok = MySQL.execute("update no_such_table set x = 1"));
            Assert.False(ok);
            Assert.Single(boxes);
            // A later valid statement still succeeds, so one failure does not leave execute
            // unusable.
            Assert.True(MySQL.execute("update traders_data set qty = 1 where id = 1"));
        }

        [Fact]
        public void CallsReleaseTheirConnections()
        {
            // THREADS_CONNECTED counts open server connections. Each reading also counts
            // Db.Scalar's own connection, so that connection cancels out between the before and
            // after values.
            Func<int> connected = () => Convert.ToInt32(Db.Scalar("select variable_value from information_schema.global_status where variable_name = 'THREADS_CONNECTED'"));
            MySQL.TraderData td = new MySQL.TraderData(1);
            int before = connected();
            for (int n = 0; n < 5; n++)
            {
                MySQL.execute("update traders_data set qty = 1 where id = 1");
                td.update(td.Data[0]);
                new MySQL.TraderData(1);
                new MySQL.UserData("100000001");
            }
            // Twenty calls may leave at most one more connection than before, so a connection kept
            // open by each call would fail this range.
            Assert.InRange(connected() - before, 0, 1);
        }

        [Fact]
        public void StringsRoundTripTheirGameFormat()
        {
            Assert.Equal("[\"M16A2\",1]", new ItemString("[\"M16A2\",1]").GetString());
            BuySellString b = new BuySellString("[2,\"ItemGoldBar\",1]");
            Assert.Equal("2/ItemGoldBar/1", b.QTY + "/" + b.ClassName + "/" + b.Type);
            Assert.Equal("[2,\"ItemGoldBar\",1]", b.GetString());
            // Under de-DE a culture-following format would print 1.5 as 1,5, but the expected text
            // keeps the decimal point.
            Priv.InCulture("de-DE", () => Assert.Equal("[90,[1.5,2,3]]", new WorldSpace("[90,[1.5,2,3]]").getString()));
        }
    }
}
